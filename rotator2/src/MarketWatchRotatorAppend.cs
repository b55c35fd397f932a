using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace rotator2
{
	/// <summary>
	/// The appending ticker of the main window. A new item waits in tempItems until timerAdd puts
	/// it behind the last item of the strip, outside the visible area, so it slides in from the
	/// entering edge. timerRotate moves the strip left to right, right to left or up; the leading
	/// item, once wholly out of sight, goes behind the last one again. As in marketWatchRotator,
	/// only the five newest copies of a name stay: older ones leave when they next go out of sight.
	/// </summary>
	public class marketWatchRotatorAppend : UserControl
	{
		/// <summary>
		/// TempItem of the items on the strip, the leading one first.
		/// </summary>
		ArrayList items = new ArrayList();

		ArrayList tempItems = new ArrayList();

		Timer timerRotate = new Timer();

		Timer timerAdd = new Timer();

		Rotator_RotationDirection direction = Rotator_RotationDirection.Left_to_Right;

		int itemsSpacing = 20;

		int innerSpacing = 5;

		/// <summary>
		/// Pixels moved per tick.
		/// </summary>
		int rotationSpeed = 2;

		public marketWatchRotatorAppend()
		{
			timerRotate.Interval = 30;
			timerRotate.Tick += new EventHandler(timerRotate_Tick);
			timerAdd.Tick += new EventHandler(timerAdd_Tick);
			this.Size = new Size(827, 23);
		}

		/// <summary>
		/// Gap between neighbouring items of a left or right strip; on an upward strip, the left
		/// margin of the rows.
		/// </summary>
		public int ItemsSpacing_Horizontal
		{
			get { return itemsSpacing; }
			set { itemsSpacing = value; }
		}

		/// <summary>
		/// Gap between the parts of one item (name, values, image); on an upward strip, also the gap
		/// between rows.
		/// </summary>
		public int ItemsInnserSpacing
		{
			get { return innerSpacing; }
			set { innerSpacing = value; }
		}

		/// <summary>
		/// Items already on the strip keep their places, so set this before adding items.
		/// </summary>
		public Rotator_RotationDirection Rotator_SetRotationDirection
		{
			get { return direction; }
			set { direction = value; }
		}

		/// <summary>
		/// Queues an item: the name in its own font, then value1 and value2 in their colours at
		/// valuesSize points, then the image, if its file exists, imageTopMargin pixels from the top.
		/// </summary>
		public void Rotator_AddNewItem(string name, string value1, Color value1Color, Font value1Font, string value2, Color value2Color, Font value2Font, int valuesSize,
			string imagePath, int imageWidth, int imageHeight, int imageTopMargin, ImageLayout imageLayout, FontFamily fontName, Color fontColor, FontStyle fontStyle, float fontSize)
		{
			Panel Rotator_item = new Panel();
			Rotator_item.BackColor = Color.Transparent;
			Rotator_item.Visible = false;
			int x = AddLabel(Rotator_item, name, new Font(fontName, fontSize, fontStyle), fontColor, 0);
			x = AddLabel(Rotator_item, value1, new Font(value1Font.FontFamily, valuesSize, value1Font.Style), value1Color, x + innerSpacing);
			x = AddLabel(Rotator_item, value2, new Font(value2Font.FontFamily, valuesSize, value2Font.Style), value2Color, x + innerSpacing);
			int height = 0;
			foreach (Control part in Rotator_item.Controls)
				height = Math.Max(height, part.Height);

			// The path is built with backslashes; they are turned into this system's separator.
			imagePath = imagePath == null ? "" : imagePath.Replace('\\', Path.DirectorySeparatorChar);
			if (File.Exists(imagePath))
			{
				PictureBox Rotator_ItemPhoto = new PictureBox();
				Rotator_ItemPhoto.BackgroundImage = Image.FromFile(imagePath);
				Rotator_ItemPhoto.BackgroundImageLayout = imageLayout;
				Rotator_ItemPhoto.Bounds = new Rectangle(x + innerSpacing, imageTopMargin, imageWidth, imageHeight);
				Rotator_item.Controls.Add(Rotator_ItemPhoto);
				x = Rotator_ItemPhoto.Right;
				height = Math.Max(height, Rotator_ItemPhoto.Bottom);
			}
			Rotator_item.Size = new Size(x, height);

			RotatorItems newRotatorItem = new RotatorItems();
			newRotatorItem.name = name;
			tempItems.Add(new TempItem(newRotatorItem, Rotator_item));
			timerAdd.Start();
		}

		private static int AddLabel(Panel panel, string text, Font font, Color color, int x)
		{
			Label label = new Label();
			label.Font = font;
			label.ForeColor = color;
			label.Text = text;
			label.Location = new Point(x, 0);
			label.Size = new Size(label.PreferredWidth, label.PreferredHeight);
			panel.Controls.Add(label);
			return label.Right;
		}

		/// <summary>
		/// Places every queued item in arrival order and flags the older copies of its name.
		/// </summary>
		private void timerAdd_Tick(object sender, EventArgs e)
		{
			timerAdd.Stop();
			while (tempItems.Count != 0)
			{
				TempItem tempItem = (TempItem)tempItems[0];
				tempItems.RemoveAt(0);
				// Counted from the newest backwards, the fifth and older copies already on the
				// strip are flagged, so with the new one five remain.
				int copies = 0;
				for (int i = items.Count - 1; i >= 0; i--)
				{
					TempItem old = (TempItem)items[i];
					if (old.rotatorItem.name == tempItem.rotatorItem.name && ++copies >= 5)
					{
						old.rotatorItem.deleteItem = true;
						items[i] = old;
					}
				}
				PlaceBehindLast(ref tempItem);
				tempItem.panelItem.Parent = this;
				tempItem.panelItem.Visible = true;
				items.Add(tempItem);
			}
			timerRotate.Start();
		}

		/// <summary>
		/// Puts the item behind the last one of the strip, but never inside the visible area.
		/// </summary>
		private void PlaceBehindLast(ref TempItem item)
		{
			Panel panel = item.panelItem;
			Panel last = items.Count > 0 ? ((TempItem)items[items.Count - 1]).panelItem : null;
			if (direction == Rotator_RotationDirection.Up)
			{
				item.rotatorItem.currentPosition = last == null ? this.Height : Math.Max(last.Bottom + innerSpacing, this.Height);
				panel.Location = new Point(itemsSpacing, item.rotatorItem.currentPosition);
			}
			else
			{
				if (direction == Rotator_RotationDirection.Right_to_Left)
					item.rotatorItem.currentPosition = last == null ? this.Width : Math.Max(last.Right + itemsSpacing, this.Width);
				else
					item.rotatorItem.currentPosition = last == null ? -panel.Width : Math.Min(last.Left - itemsSpacing - panel.Width, -panel.Width);
				panel.Location = new Point(item.rotatorItem.currentPosition, Math.Max((this.Height - panel.Height) / 2, 0));
			}
		}

		private void timerRotate_Tick(object sender, EventArgs e)
		{
			for (int i = 0; i < items.Count; i++)
			{
				TempItem item = (TempItem)items[i];
				int step = direction == Rotator_RotationDirection.Left_to_Right ? rotationSpeed : -rotationSpeed;
				item.rotatorItem.currentPosition += step;
				if (direction == Rotator_RotationDirection.Up)
					item.panelItem.Top = item.rotatorItem.currentPosition;
				else
					item.panelItem.Left = item.rotatorItem.currentPosition;
				items[i] = item;
			}

			if (items.Count > 0)
			{
				TempItem first = (TempItem)items[0];
				Panel panel = first.panelItem;
				bool outOfSight = direction == Rotator_RotationDirection.Up ? panel.Bottom <= 0
					: direction == Rotator_RotationDirection.Right_to_Left ? panel.Right <= 0 : panel.Left >= this.Width;
				if (outOfSight)
				{
					items.RemoveAt(0);
					if (first.rotatorItem.deleteItem)
					{
						panel.Dispose();
					}
					else
					{
						PlaceBehindLast(ref first);
						items.Add(first);
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timerRotate.Dispose();
				timerAdd.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

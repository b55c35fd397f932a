/*
 * Scrolls a row of item panels across a Windows Forms user control on a timer, like a ticker,
 * either left to right or right to left. The public add methods build each item as a Panel of
 * labels and an optional picture, place it a fixed gap beyond the previous item, and pass it to
 * AddItem, which appends it to items and its state entry to itemsGhost. Each timer1 tick moves
 * every item by rotationSpeed pixels and removes items flagged as older duplicates. When the first
 * item has passed the far edge, every item jumps back to a precomputed restart position. Hovering
 * an item pauses the timer, and the two small picture buttons on panel1 step the speed and raise
 * events for the host.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;



namespace rotator2
{
	/// <summary>
	/// Each item's position is kept in two places: the panel's Location, which is only updated
	/// while the item is visible, and the currentPosition in its itemsGhost entry, which advances
	/// on every tick whether visible or not.
	/// </summary>
	public class marketWatchRotator: UserControl
	{

		/// <summary>
		/// Each instance has its own list, created in its constructor. items holds the panels,
		/// itemsGhost the matching RotatorItems at the same index.
		/// </summary>
		ArrayList items;


		/// <summary>
		/// AddItem and DeleteRotatorItem add and remove in both lists together, and the tick only
		/// replaces entries in place, so index i in items and in itemsGhost always refers to the
		/// same item.
		/// </summary>
		ArrayList itemsGhost;

		RotationSpeed speed;

		/// <summary>
		/// Incremented in AddItem and decremented in DeleteRotatorItem, so it follows items.Count.
		/// </summary>
		int itemsIndex;

		/// <summary>
		/// Index of the item the current tick is deleting. The tick sets it before
		/// DeleteRotatorItem, FixRotatorPositions uses it as its loop bound, and the tick resets it
		/// to -1 afterwards.
		/// </summary>
		int itemTodelete;

		//this is for reverse rotation
		int rotatorCurrentPosition;
		/// <summary>
		/// Edge from which the next right-to-left item is placed. A new item goes its own width
		/// plus 90 px to the left of it. It starts at 300, and each tick sets it to the last item's
		/// position.
		/// </summary>
		int rotatorCurrentPositionReversed;
		
		

		/// <summary>
		/// Pixels each item moves per tick. The step methods keep it at 2, 4 or 10, but
		/// RotatoeSpeed can store any value.
		/// </summary>
		int rotationSpeed;

		/// <summary>
		/// Items flagged for deletion but not yet removed. AddItem raises it once for each newly
		/// flagged entry, and the tick lowers it after each removal.
		/// </summary>
		int itemsToDeleteCounter;

		/// <summary>
		/// Chooses the tick branch and the placement rule for new items. When false, items move
		/// right by increasing X.
		/// </summary>
		bool isRigthToLeft;

		/// <summary>
		/// Raised after the increase button has already changed the speed, passing on the button's
		/// sender and event args.
		/// </summary>
		public event System.EventHandler IncreaseSpeedClick;

		/// <summary>
		/// Raised after the decrease button has already lowered the speed.
		/// </summary>
		public event System.EventHandler DecreaseSpeedClick;

		/// <summary>
		/// Matches the signature of the first Rotator_AddNewItem overload.
		/// </summary>
		public delegate void CreateRotatorItem1 (string name,string value1,string value2,string imagePath, int imageWidth, int	imageHeight, System.Windows.Forms.ImageLayout imageLayout,
			System.Drawing.FontFamily fontName, System.Drawing.Color fontColor, System.Drawing.FontStyle fontStyle,float fontSize);

		/// <summary>
		/// Matches the second Rotator_AddNewItem overload, which adds valuesSize for the value
		/// labels.
		/// </summary>
		public delegate void CreateRotatorItem2 (string name,string value1,string value2,int valuesSize,string imagePath, int imageWidth, int	imageHeight, System.Windows.Forms.ImageLayout imageLayout,
												 System.Drawing.FontFamily fontName, System.Drawing.Color fontColor, System.Drawing.FontStyle fontStyle,float fontSize);
		private CreateRotatorItem1 insertItem1;
		private CreateRotatorItem2 insertItem2;
		

		/// <summary>
		/// Parameterless callback type that exposes the speed steps as delegates.
		/// </summary>
		public delegate void SpeedManipulator();

		/// <summary>
		/// Bound in the constructor to Rotator_IncreaseSpeed, so invoking it steps the speed up
		/// without raising IncreaseSpeedClick.
		/// </summary>
		public SpeedManipulator speedManipulationIncrement;

		public SpeedManipulator speedManipulationDecrement;


		#region Rotator Functions

		public marketWatchRotator()
		{
			// Creates timer1, panel1 and the speed buttons and sets the control's size. The Width
			// read below depends on that size being set first.
			InitializeComponent();
			items=new ArrayList();
			itemsGhost=new ArrayList();

			itemsIndex=0;

			

			// Reads Width once, after InitializeComponent has set it to the designer width of 827.
			// Resizing the control later does not update this value.
			rotatorCurrentPosition = (this.Width-300);
			this.rotatorCurrentPositionReversed = 300;


			rotationSpeed = 4;
			isRigthToLeft=false;

			itemsToDeleteCounter=0;

			speed = RotationSpeed.Normal;

			speedManipulationIncrement = new SpeedManipulator(this.Rotator_IncreaseSpeed);
			speedManipulationDecrement = new SpeedManipulator(this.Rotator_DecreaseSpeed);
			


			}

		/// <summary>
		/// Gets or sets Rotator Rotation direction.
		/// Values : 
		///			Left_to_Right.
		///			Right_to_Left.
		/// </summary>
		public Rotator_RotationDirection Rotator_SetRotationDirection
		{
			get
			{
				if(isRigthToLeft)
				{
					return Rotator_RotationDirection.Right_to_Left;
				}
				return Rotator_RotationDirection.Left_to_Right;
			}
			// Only changes the flag. Items already on screen keep their positions and restart
			// values, and the next tick moves them the other way. A value other than these two
			// leaves the direction unchanged.
			set
			{
				if (value==Rotator_RotationDirection.Right_to_Left)
				{
					if(!isRigthToLeft)
					{
						this.isRigthToLeft=true;
					}
				}
				else if (value==Rotator_RotationDirection.Left_to_Right) 
				{
					if(isRigthToLeft)
					{
						this.isRigthToLeft=false;
					}
				}
			}
		}

		

		/// <summary>
		/// Set Rotator Background Image.
		/// </summary>
		/// <param name="imagePath">Image Path.</param>
		/// <param name="imageLayout">Image Layout.</param>
		public void Rotator_BackGroundImage(string imagePath,ImageLayout imageLayout)
		{

			
			// Image.FromFile is called twice, so the control and panel1 get separate Image objects
			// from the same file. A missing file throws at the first call, so neither background
			// changes.
			this.BackgroundImage=System.Drawing.Image.FromFile(imagePath);
			this.panel1.BackgroundImage = System.Drawing.Image.FromFile(imagePath);
			this.BackgroundImageLayout=imageLayout;
			this.panel1.BackgroundImageLayout = imageLayout;
		}

		/// <summary>
		/// Remove Rotator's Backround's image.
		/// </summary>
		public void Rotator_RemoveImage()
		{
			// Only the control's own background is cleared. panel1 keeps the image and layout set
			// by Rotator_BackGroundImage.
			this.BackgroundImage=null;
		}

		
		/// <summary>
		/// Increases Rotation's speed.
		/// </summary>
		public void Rotator_IncreaseSpeed()
		{
			// Steps run 2, 4, 10 px per tick; at 10 it stays there.
			if(this.rotationSpeed==2)
			{
				speed = RotationSpeed.Normal;
				this.rotationSpeed = 4;
			}
			else if (this.rotationSpeed==4)
			{
				speed = RotationSpeed.Normal;
				this.rotationSpeed = 10;
			}
			else
			{
				// Handles 10 and any other value stored through RotatoeSpeed. For example, 7
				// becomes 10.
				this.rotationSpeed = 10;
				speed = RotationSpeed.Fast;
			}

		}

	

		/// <summary>
		/// Decreases Rotation's speed.
		/// </summary>
		public void Rotator_DecreaseSpeed()
		{
			// Mirror of Rotator_IncreaseSpeed: 10 goes to 4, 4 goes to 2, and 2 or any other value
			// ends at 2.
			if(this.rotationSpeed==10)
			{
				speed = RotationSpeed.Normal;
				this.rotationSpeed = 4;
			}
			else if (this.rotationSpeed==4)
			{
				speed = RotationSpeed.Slow;
				this.rotationSpeed = 2;
			}
			else
			{
				this.rotationSpeed = 2;
				speed = RotationSpeed.Slow;
			}

		}

		/// <summary>
		/// *Gets current Rotator Rotation Speed.
		/// Returning values:
		///					
		///					2 - Slow.
		///					4 - Normal.
		///					10 - Fast.
		/// </summary>
		public int Rotator_GetWindowsRotatorSpeed 
		{
			get
			{
				return this.rotationSpeed;
			}
			
		}

		/// <summary>
		///*Gets current Rotator Rotation Speed.
		/// Returning values:
		///					
		///					300 - Slow.
		///					150 - Normal.
		///					1 - Fast.
		/// </summary>
		public int Rotator_GetWebRotatorSpeed
		{
			// Converts the step to a scale where larger means slower: 2 gives 300, 4 gives 150,
			// and 10 or any other step gives 1. Rotator_InitializeSpeed reverses this mapping.
			get
			{
				if(this.rotationSpeed==2)
				{
					return 300;
				}
				else if (this.rotationSpeed==4)
				{
					return 150;
				}
				else
				{
					return 1;
				}
			}
		}

		/// <summary>
		///  *Sets Rotator Rotation speed.
		///  Values Accepted:
		///						1 - Fast Speed.
		///						150 - Normal Speed.
		///						300 - Slow Speed.
		/// </summary>
		public int Rotator_InitializeSpeed
		{
			set
			{
				// Any value other than 1 or 150, including 300 and 0, selects the slow step of 2.
				if(value==1)
				{
					this.rotationSpeed=10;
					speed = RotationSpeed.Fast;
				}
				else if (value==150)
				{
					this.rotationSpeed=4;
					speed = RotationSpeed.Normal;
				}
				else
				{
					this.rotationSpeed=2;
					speed = RotationSpeed.Slow;
				}
			}
		}
		/// <summary>
		/// *Sets Rotator Rotation to normal speed.
		/// </summary>
		public void Rotator_SetToNormalSpeed()
		{
			// 4 is the normal step; Rotator_GetWebRotatorSpeed reports 150 for it.
			rotationSpeed=4;
			speed = RotationSpeed.Normal;

		}

		/// <summary>
		/// *Add item to Rotator Rotation Wheel.
		/// Parameters:
		///			- name - Items name.
		///			- value1 - Items value positioned directly after item's name.
		///			- value2 - Items value positioned directly after value1.
		///			- imagepath - Location of the image you wish to sit at the end of the item.
		///			- imageWidth - Width of image in Pixels.
		///			- imageHeight - Height of image in Pixels.
		///			- imageLayout - Image Layout.
		///			- fontName - Items Font Style.
		///			- fontColor - Items font Color.
		///			- fontStyle - Items Style.
		///			- fontSize - Items font Size.
		/// </summary>
		public void Rotator_AddNewItem(string name,string value1,string value2,string imagePath, int imageWidth, int imageHeight,
														System.Windows.Forms.ImageLayout imageLayout, System.Drawing.FontFamily fontName, 
														System.Drawing.Color fontColor, System.Drawing.FontStyle fontStyle,float fontSize)
		{
			// Sum of the label and picture widths. It becomes the panel width and sets the spacing
			// of the next item.
			int itemFullWidth=0;

			RotatorItems newRotatorItem = new RotatorItems();
			newRotatorItem.deleteItem = false;
			newRotatorItem.name=name;

			System.Windows.Forms.Panel Rotator_item = new System.Windows.Forms.Panel();
			// Setting Parent adds the panel to this control's Controls, so it is shown at once and
			// disposed with the control.
			Rotator_item.Parent=this;
			Rotator_item.Font = new System.Drawing.Font(fontName,fontSize,fontStyle);
			Rotator_item.ForeColor=fontColor;
			Rotator_item.BackColor = System.Drawing.Color.Transparent;
			
			// Hover handlers go on the panel and on every child, because the pointer over a label
			// or picture raises events on that child. Each handler stops or restarts timer1.
			Rotator_item.MouseEnter+=new EventHandler(UserControl1_MouseEnter);
			Rotator_item.MouseLeave+=new EventHandler(UserControl1_MouseLeave);


			
	
			System.Windows.Forms.Label Rotator_NameLabel = new System.Windows.Forms.Label();
			Rotator_NameLabel.Parent=Rotator_item;
			Rotator_NameLabel.Location = new System.Drawing.Point(0,0);
			// Name and both values share one label and one font, separated by three spaces.
			Rotator_NameLabel.Text=name + "   " + value1 + "   " + value2;

			
			// PreferredWidth is the width the text needs in the font inherited from the panel, so
			// the label fits its text. Its width starts itemFullWidth.
			Rotator_NameLabel.Size = new System.Drawing.Size(Rotator_NameLabel.PreferredWidth,Rotator_NameLabel.PreferredHeight);
			itemFullWidth=Rotator_NameLabel.Size.Width;
			

			Rotator_NameLabel.MouseEnter+=new EventHandler(UserControl1_MouseEnter);
			Rotator_NameLabel.MouseLeave+=new EventHandler(UserControl1_MouseLeave);

			
			// A null or empty path means no picture. Otherwise Image.FromFile throws if the file
			// can't be read; the panel is already parented to the control but is not added to
			// items.
			if(imagePath!=null && imagePath!="")
			{
				System.Windows.Forms.PictureBox Rotator_ItemPhoto = new System.Windows.Forms.PictureBox();
				Rotator_ItemPhoto.BackgroundImage=System.Drawing.Image.FromFile(imagePath);
				
				Rotator_ItemPhoto.Size=new System.Drawing.Size(imageWidth,imageHeight);
				Rotator_ItemPhoto.Parent=Rotator_item;
				Rotator_ItemPhoto.BackgroundImageLayout=imageLayout;

				
				// The picture sits right after the label, with its top 5 px above the panel's top
				// edge.
				Rotator_ItemPhoto.Location=new System.Drawing.Point(Rotator_NameLabel.Location.X + Rotator_NameLabel.Width ,-5);

				Rotator_ItemPhoto.MouseEnter+=new EventHandler(UserControl1_MouseEnter);
				Rotator_ItemPhoto.MouseLeave+=new EventHandler(UserControl1_MouseLeave);

			
				itemFullWidth=itemFullWidth + Rotator_ItemPhoto.Width ;
			}
		

			int RotatorCurrentPosition;
			int RotatorCurrentPositionReversed;

			// The first item is never moved here. A new Panel's Location is (0,0), so it starts at
			// X 0 in either direction.
			if(items.Count>0)
			{
				System.Windows.Forms.Panel PreviousRotator_item=(System.Windows.Forms.Panel)items[items.Count-1];
				
				if(isRigthToLeft)
				{
				
					RotatorCurrentPositionReversed = this.rotatorCurrentPositionReversed;
					// Example: with the stored edge at 300 and a new item 150 px wide, the item
					// goes to 300 - 150 - 90 = 60.
					RotatorCurrentPositionReversed = RotatorCurrentPositionReversed + (-itemFullWidth-90);
					Rotator_item.Location=new System.Drawing.Point(RotatorCurrentPositionReversed,10);
					this.rotatorCurrentPositionReversed = RotatorCurrentPositionReversed;
				
				}
				else
				{

					RotatorCurrentPosition = this.rotatorCurrentPosition;
					// The new item starts 90 px after the previous item's right edge. Before the
					// first tick the first placement uses the constructor value. Example: 527 + 120 +
					// 90 = 737.
					RotatorCurrentPosition = RotatorCurrentPosition + PreviousRotator_item.Width + 90;
					Rotator_item.Location=new System.Drawing.Point(RotatorCurrentPosition,10);
					this.rotatorCurrentPosition = RotatorCurrentPosition;
						
				}
			}
			else
			{

				RotatorCurrentPosition = this.rotatorCurrentPosition;
				RotatorCurrentPositionReversed =this.rotatorCurrentPositionReversed;
			}


			
			// currentPosition is the logical X that the tick advances. The panel's Location
			// follows it only while the item is visible.
			newRotatorItem.currentPosition = Rotator_item.Location.X;


			// Left-to-right placement reads the previous panel's width and right-to-left placement
			// reads itemFullWidth, so the new panel can be sized after it is placed.
			Rotator_item.Size=new System.Drawing.Size(itemFullWidth,30);
			// Restart X for left-to-right wraps. At 50 past 0, the newest item keeps a 50 px gap
			// after the previous item once all items jump back. AddItem rewrites it when a newer
			// item arrives.
			newRotatorItem.reRotateLocation = 50;
			// Restart X for right-to-left wraps starts at the control width. Each later AddItem
			// call adds the newer panel's width plus 50.
			newRotatorItem.reveresedReRotateLocation=this.Width;

			int itemsLocationsItem = newRotatorItem.reRotateLocation;
		
			// Called only after the panel is sized, because AddItem reads the new panel's Width
			// and the widths of all existing panels.
			AddItem(Rotator_item,newRotatorItem,itemsLocationsItem);





		}

		/// <summary>
		/// *Add item to Rotator Rotation Wheel.
		/// Parameters:
		///			- name - Items name.
		///			- value1 - Items value positioned directly after item's name.
		///			- value2 - Items value positioned directly after value1.
		///			- valuesSize - value1 and value2 font size.
		///			- imagepath - Location of the image you wish to sit at the end of the item.
		///			- imageWidth - Width of image in Pixels.
		///			- imageHeight - Height of image in Pixels.
		///			- imageLayout - Image Layout.
		///			- fontName - Items Font Style.
		///			- fontColor - Items font Color.
		///			- fontStyle - Items Style.
		///			- fontSize - Items font Size.
		/// </summary>
		public void Rotator_AddNewItem(string name,string value1,string value2,int valuesSize,string imagePath, int imageWidth, int imageHeight,
			System.Windows.Forms.ImageLayout imageLayout, System.Drawing.FontFamily fontName, 
			System.Drawing.Color fontColor, System.Drawing.FontStyle fontStyle,float fontSize)
		{

			int itemFullWidth=0;

			RotatorItems newRotatorItem = new RotatorItems();
			newRotatorItem.deleteItem = false;
			newRotatorItem.name=name;

			System.Windows.Forms.Panel Rotator_item = new System.Windows.Forms.Panel();
			Rotator_item.Parent=this;
			Rotator_item.Font = new System.Drawing.Font(fontName,fontSize,fontStyle);
			Rotator_item.ForeColor=fontColor;
			Rotator_item.BackColor = System.Drawing.Color.Transparent;
			
			Rotator_item.MouseEnter+=new EventHandler(UserControl1_MouseEnter);
			Rotator_item.MouseLeave+=new EventHandler(UserControl1_MouseLeave);


			
	
			System.Windows.Forms.Label Rotator_NameLabel = new System.Windows.Forms.Label();
			Rotator_NameLabel.Parent=Rotator_item;
			Rotator_NameLabel.Location = new System.Drawing.Point(0,0);
			// Here the name has its own label in the panel font, and each value gets a separate
			// label in valuesSize points.
			Rotator_NameLabel.Text=name;

			
			Rotator_NameLabel.Size = new System.Drawing.Size(Rotator_NameLabel.PreferredWidth,Rotator_NameLabel.PreferredHeight);
			itemFullWidth=Rotator_NameLabel.Size.Width;
			

			Rotator_NameLabel.MouseEnter+=new EventHandler(UserControl1_MouseEnter);
			Rotator_NameLabel.MouseLeave+=new EventHandler(UserControl1_MouseLeave);

			
			System.Windows.Forms.Label Rotator_attribute1Label = new System.Windows.Forms.Label();
			Rotator_attribute1Label.Parent=Rotator_item;
			// Each value label sits directly after the previous label and 5 px lower than the name
			// label.
			Rotator_attribute1Label.Location = new System.Drawing.Point(Rotator_NameLabel.Location.X + Rotator_NameLabel.Width,5);
			Rotator_attribute1Label.Text=value1;
			Rotator_attribute1Label.Font=new System.Drawing.Font(fontName,valuesSize,fontStyle);

			
			// The font is set before sizing because PreferredWidth depends on it.
			Rotator_attribute1Label.Size = new System.Drawing.Size(Rotator_attribute1Label.PreferredWidth,Rotator_attribute1Label.PreferredHeight);
			itemFullWidth=itemFullWidth + Rotator_attribute1Label.Size.Width;
			

			Rotator_attribute1Label.MouseEnter+=new EventHandler(UserControl1_MouseEnter);
			Rotator_attribute1Label.MouseLeave+=new EventHandler(UserControl1_MouseLeave);


			System.Windows.Forms.Label Rotator_attribute2Label = new System.Windows.Forms.Label();
			Rotator_attribute2Label.Parent=Rotator_item;
			Rotator_attribute2Label.Location = new System.Drawing.Point(Rotator_attribute1Label.Location.X + Rotator_attribute1Label.Width,5);
			Rotator_attribute2Label.Text=value2;
			Rotator_attribute2Label.Font=new System.Drawing.Font(fontName,valuesSize,fontStyle);

			
			Rotator_attribute2Label.Size = new System.Drawing.Size(Rotator_attribute2Label.PreferredWidth,Rotator_attribute2Label.PreferredHeight);
			itemFullWidth=itemFullWidth + Rotator_attribute2Label.Size.Width;
			

			Rotator_attribute2Label.MouseEnter+=new EventHandler(UserControl1_MouseEnter);
			Rotator_attribute2Label.MouseLeave+=new EventHandler(UserControl1_MouseLeave);






			if(imagePath!=null && imagePath!="")
			{
				
				
				System.Windows.Forms.PictureBox Rotator_ItemPhoto = new System.Windows.Forms.PictureBox();
				Rotator_ItemPhoto.BackgroundImage=System.Drawing.Image.FromFile(imagePath);
				
				Rotator_ItemPhoto.Size=new System.Drawing.Size(imageWidth,imageHeight);
				Rotator_ItemPhoto.Parent=Rotator_item;
				Rotator_ItemPhoto.BackgroundImageLayout=imageLayout;

				// The picture follows the second value label, so it ends the item.
				Rotator_ItemPhoto.Location=new System.Drawing.Point(Rotator_attribute2Label.Location.X + Rotator_attribute2Label.Width ,-5);

				Rotator_ItemPhoto.MouseEnter+=new EventHandler(UserControl1_MouseEnter);
				Rotator_ItemPhoto.MouseLeave+=new EventHandler(UserControl1_MouseLeave);

			
				itemFullWidth=itemFullWidth + Rotator_ItemPhoto.Width ;
			}
		

			int RotatorCurrentPosition;
			int RotatorCurrentPositionReversed;

			if(items.Count>0)
			{
				System.Windows.Forms.Panel PreviousRotator_item=(System.Windows.Forms.Panel)items[items.Count-1];
				
				if(isRigthToLeft)
				{
				
					RotatorCurrentPositionReversed = this.rotatorCurrentPositionReversed;
					RotatorCurrentPositionReversed = RotatorCurrentPositionReversed + (-itemFullWidth-90);
					Rotator_item.Location=new System.Drawing.Point(RotatorCurrentPositionReversed,10);
				
				}
				else
				{

					RotatorCurrentPosition = this.rotatorCurrentPosition;
					RotatorCurrentPosition = RotatorCurrentPosition + PreviousRotator_item.Width + 90;
					Rotator_item.Location=new System.Drawing.Point(RotatorCurrentPosition,10);
					this.rotatorCurrentPosition = RotatorCurrentPosition;
						
				}
			}
			else
			{

				RotatorCurrentPosition = this.rotatorCurrentPosition;
				RotatorCurrentPositionReversed =this.rotatorCurrentPositionReversed;
			}


			
			newRotatorItem.currentPosition = Rotator_item.Location.X;


			Rotator_item.Size=new System.Drawing.Size(itemFullWidth,30);
			
			// A restart X of 0, not 50 as in the other overload, so after a wrap the newest item
			// touches the one before it with no gap.
			newRotatorItem.reRotateLocation = 0;
			newRotatorItem.reveresedReRotateLocation=this.Width;

			
			int itemsLocationsItem = newRotatorItem.reRotateLocation;


		
			AddItem(Rotator_item,newRotatorItem,itemsLocationsItem);




		}

		/// <summary>
		/// *Stops Rotator Rotation.
		/// </summary>
		public void Rotator_Stop()
		{
			// Stopping freezes every item where it is and resets nothing, so Rotator_Start resumes
			// from the same positions.
			this.timer1.Stop();

		}

		/// <summary>
		/// *Starts Rotator Rotations.
		/// </summary>
		public void Rotator_Start()
		{
			// timer1's Interval is left at the default 100 ms, so at step 4 items move about 40 px
			// per second.
			this.timer1.Start();
		}
		#endregion

		#region Rotator Internal Functions

		private void UserControl1_Load(object sender, System.EventArgs e)
		{
			
			// Scrolling begins as soon as the control loads, without a call to Rotator_Start.
			timer1.Start();
		}

		/// <summary>
		/// Delete a specific item From Rotator Stack.
		/// </summary>
		/// <param name="index">Index of item to be deleted.</param>
		///<returns>Deleted item width</returns>
		private int DeleteRotatorItem(int index)
		{
			// The width is read before removal and returned to the tick for FixRotatorPositions.
			// An index outside the lists throws ArgumentOutOfRangeException.
			System.Windows.Forms.Panel PanelToDelete=(System.Windows.Forms.Panel)items[index];
			int deletedItemWidth = PanelToDelete.Width;
			
			// The same index is removed from both lists so they stay aligned.
			items.RemoveAt(index);
			itemsGhost.RemoveAt(index);
			
			itemsIndex--;
			return deletedItemWidth;
	

		}

		
		/// <summary>
		/// Fix all item positions when an item is deleted .
		/// </summary>
		/// <param name="itemToDelete">Index of item to be deleted.</param>
		/// <param name="itemWidth">Width of item to be deleted.</param>
		private void FixRotatorPositions(int itemToDelete, int itemWidth)
		{
			// The loop bound is the itemTodelete field, which the tick sets to the same index it
			// passes in, so only items before the deleted one change. Example: deleting a 120 px
			// item at index 3 gives items 0 to 2 a widthToFix of 120 and moves their left-to-right
			// restart X 120 px right.
			for(int i=0 ; i<itemTodelete ; i++)
			{
				RotatorItems FixedRotatorItems = (RotatorItems)itemsGhost[i];

				FixedRotatorItems.reRotateLocation=FixedRotatorItems.reRotateLocation + itemWidth;
				FixedRotatorItems.reveresedReRotateLocation=FixedRotatorItems.reveresedReRotateLocation + -itemWidth;
				
				// The move itself waits for the tick, which adds widthToFix on the item's next
				// move. widthToFix adds up if several deletions happen before then.
				FixedRotatorItems.positionNeedFix=true;
				FixedRotatorItems.widthToFix=FixedRotatorItems.widthToFix + itemWidth;
				
				
				
				itemsGhost[i]=FixedRotatorItems;
			
				
			}
			
		}


		/// <summary>
		/// Delete all dublicates of a certain item and re-post that item at the end of the rotator stack.
		/// </summary>
		/// <param name="rotatorPanel">Panell with the item's details that was just added.</param>
		/// <param name="rotatorItem">New item's details.</param>
		/// <param name="itemsLocationsItem">New item's reRotation Location</param>
		private void AddItem(System.Windows.Forms.Panel rotatorPanel, RotatorItems rotatorItem , int itemsLocationsItem)
		{
		
			int itemCounterInside=0;

			
			for (int i=items.Count-1 ; i>=0 ; i--)
			{

				RotatorItems itemsGhostsItem = (RotatorItems)itemsGhost[i];

				
				// Scans same-name entries from newest to oldest. The four newest are kept, and
				// every older one gets deleteItem set and is counted once in itemsToDeleteCounter.
				// Example: with six existing entries named X, adding a seventh flags the two
				// oldest, leaving five after the tick removes them.
				if(itemsGhostsItem.name==rotatorItem.name)
				{
					if (itemCounterInside>=4)
					{
						if(!itemsGhostsItem.deleteItem)
						{
							itemsGhostsItem.deleteItem=true;
							itemsToDeleteCounter++;
							itemsGhost[i]=itemsGhostsItem;
						
						}
					}
					else		//not enough item to be able to delete one, has to have atleast 4 items on the line..
					{
						itemCounterInside++;
					}
				}
				




			}



			// The second pass rebuilds left-to-right restart positions for all existing items as a
			// chain ending at 0. The newest existing item gets minus its own width, and each older
			// one sits its own width plus 50 px before the next. Example: widths 100 then 120 give
			// -270 and -120; the new item keeps 50, so a wrap (minus 400) puts them at -670, -520
			// and -350.
			itemCounterInside=0;

			for(int j=items.Count-1 ; j >=0 ; j--)
			{
				RotatorItems FixedRotatorItems = (RotatorItems)itemsGhost[j];
				System.Windows.Forms.Panel j_RotatorPanel  = (System.Windows.Forms.Panel)items[j];

				if(itemCounterInside==0)
				{
					FixedRotatorItems.reRotateLocation=-j_RotatorPanel.Width;
				}
				else
				{
					// itemsGhost[j+1] has already been rewritten by this loop, so each value
					// builds on the newer neighbour's new value.
					RotatorItems nextItem=(RotatorItems)itemsGhost[j+1];
					FixedRotatorItems.reRotateLocation=nextItem.reRotateLocation-j_RotatorPanel.Width-50;
				}

				// Every existing item's right-to-left restart moves right by the new panel's width
				// plus 50. The new item, starting at Width, is therefore the leftmost after a
				// wrap.
				FixedRotatorItems.reveresedReRotateLocation=FixedRotatorItems.reveresedReRotateLocation + rotatorPanel.Width+50;
				itemsGhost[j]=FixedRotatorItems;
				itemCounterInside++;
			}

			// Appended after both passes, so neither loop touches the new entry.
			items.Add(rotatorPanel);
			itemsGhost.Add(rotatorItem);
			itemsIndex++;

		}

		/// <summary>
		/// Same step as the increase picture button, but raises no IncreaseSpeedClick.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			Rotator_IncreaseSpeed();
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			Rotator_DecreaseSpeed();
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			// Resets to step 4 whatever the current step is.
			Rotator_SetToNormalSpeed();
		}
#endregion

		#region Events


		private void timer1_Tick(object sender, System.EventArgs e)
		{

			
			// items.Count is re-read on each pass, so a removal shortens the loop. After a removal
			// at index i, the item that moves into index i is not moved until the next tick.
			for (int i=0 ; i < items.Count ; i++)
			{
				System.Windows.Forms.Panel current_item = (System.Windows.Forms.Panel)items[i];
				RotatorItems currentItems = (RotatorItems) itemsGhost[i];


			
				if(currentItems.deleteItem)
				{
					this.itemTodelete=i;
				
					// Disposing the panel also removes it from the control before its entries
					// leave both lists.
					current_item.Dispose();

					// The returned width feeds FixRotatorPositions, which shifts the earlier
					// items' restart values and marks them to close the gap.
					int itemToDeleteWidth = DeleteRotatorItem(this.itemTodelete);

					//Now I have the Item's width , and index ,so I need to re-Set all item position.

					FixRotatorPositions(itemTodelete,itemToDeleteWidth);
					

					itemsToDeleteCounter--;
					this.itemTodelete=-1;


				}
				else
				{
					if(isRigthToLeft)
					{
						// First re-syncs a visible panel to its stored currentPosition, which is
						// where the previous tick left it.
						if(CheckIfPositionVisible(current_item.Location.X,current_item.Width))
						{
							current_item.Location=new System.Drawing.Point(currentItems.currentPosition,10);

						}


						if(i==items.Count-1)			//Last item
						{
							// The last item's position becomes the edge from which the next
							// right-to-left item is placed.
							this.rotatorCurrentPositionReversed = currentItems.currentPosition;
						}


						// The wrap test uses the panel's Location. Item 0 is the rightmost in this
						// direction, so when its right edge reaches X 0 every item has left, and
						// all items jump to their restart X plus 400. Example: with Width 827 and
						// later widths 120 and 80, item 0 restarts at 827 + 170 + 130 + 400 =
						// 1527.
						if(current_item.Location.X <= -(current_item.Width) && i==0)			//first item of course...
						{
							
							for(int j=0 ; j < items.Count ; j++)
							{
								System.Windows.Forms.Panel Fix_item = (System.Windows.Forms.Panel)items[j];
								RotatorItems FixRotatorItems = (RotatorItems) itemsGhost[j];

								FixRotatorItems.currentPosition = FixRotatorItems.reveresedReRotateLocation+400;
								Fix_item.Location=new System.Drawing.Point(FixRotatorItems.currentPosition,10);

								itemsGhost[j]=FixRotatorItems;
								items[j]=Fix_item;
							}
							




						}
						else
						{

							RotatorItems FixedRotatorItems = (RotatorItems)itemsGhost[i];

							if(FixedRotatorItems.positionNeedFix)
							{

								// A pending deletion fix is applied once, on top of the normal
								// step, and then cleared. Example: speed 4, widthToFix 120 and
								// position 500 give 376.
								FixedRotatorItems.currentPosition = FixedRotatorItems.currentPosition - rotationSpeed
									- FixedRotatorItems.widthToFix ;


							
																			
								// An off-screen item keeps its last visible Location while
								// currentPosition keeps moving, so hidden panels are not
								// repositioned every tick.
								if(CheckIfPositionVisible(FixedRotatorItems.currentPosition,current_item.Width))
								{
									current_item.Location=new System.Drawing.Point(FixedRotatorItems.currentPosition,10);
								}
							

								
								FixedRotatorItems.positionNeedFix=false;
								FixedRotatorItems.widthToFix=0;
							}
							else
							{

								FixedRotatorItems.currentPosition = FixedRotatorItems.currentPosition - rotationSpeed;
								if(CheckIfPositionVisible(FixedRotatorItems.currentPosition,current_item.Width))
								{
									current_item.Location=new System.Drawing.Point(FixedRotatorItems.currentPosition,10);
								}
							}

							itemsGhost[i]=FixedRotatorItems;
						}
					}
					else
					{
						if(CheckIfPositionVisible(current_item.Location.X,current_item.Width))
						{
							current_item.Location=new System.Drawing.Point(currentItems.currentPosition,10);
						}

						if(i==items.Count-1)			//Last item
						{
							// The last item's position becomes the base from which
							// Rotator_AddNewItem places the next left-to-right item.
							this.rotatorCurrentPosition = currentItems.currentPosition;
						}


						// Item 0 is the leftmost in this direction, so its passing the right edge
						// means all items have. Every item then goes to its reRotateLocation minus
						// 400, off the left edge. With Width 827, steps up to 10 land on a visible
						// X from 827 to 836, which triggers this.
						if(current_item.Location.X >= (current_item.Parent.Width) && i==0)			//first item of course...
						{
							for(int j=0 ; j < items.Count ; j++)
							{
								System.Windows.Forms.Panel Fix_item = (System.Windows.Forms.Panel)items[j];
								RotatorItems FixRotatorItems = (RotatorItems) itemsGhost[j];

								FixRotatorItems.currentPosition = FixRotatorItems.reRotateLocation-400;
								Fix_item.Location=new System.Drawing.Point(FixRotatorItems.currentPosition,10);

								itemsGhost[j]=FixRotatorItems;
								items[j]=Fix_item;
							}
						}
						else
						{
						
							RotatorItems FixedRotatorItems = (RotatorItems)itemsGhost[i];

							if(FixedRotatorItems.positionNeedFix)
							{

								// Example: speed 10, widthToFix 120 and position 200 give 330.
								FixedRotatorItems.currentPosition = FixedRotatorItems.currentPosition + rotationSpeed
									+ FixedRotatorItems.widthToFix ;


								if(CheckIfPositionVisible(FixedRotatorItems.currentPosition,current_item.Width))
								{
									current_item.Location=new System.Drawing.Point(FixedRotatorItems.currentPosition,10);
								}
							
								FixedRotatorItems.positionNeedFix=false;
								FixedRotatorItems.widthToFix=0;
							}
							else
							{

								FixedRotatorItems.currentPosition = FixedRotatorItems.currentPosition + rotationSpeed;
								if(CheckIfPositionVisible(FixedRotatorItems.currentPosition,current_item.Width))
								{
									current_item.Location=new System.Drawing.Point(FixedRotatorItems.currentPosition,10);
								}
							}

							itemsGhost[i]=FixedRotatorItems;
						
						}
					}
				}
				
			}
		}

		/// <summary>
		/// Check if a certain item is visible in current Users control panel
		/// </summary>
		/// <param name="XCordinatesLocation">Item's current X location.</param>
		/// <param name="itemWidth">Item's current Width.</param>
		/// <returns>True if item is visible , false if item is not visible.</returns>
		private bool CheckIfPositionVisible(int XCordinatesLocation, int itemWidth)
		{
			// An item counts as visible unless its right edge is 10 px or more left of 0, or its
			// left edge is at least 10 px past the control's width. Example: with Width 827, X 837
			// is hidden and X 836 is visible; X -60 with width 50 is hidden.
			if (((XCordinatesLocation+itemWidth <= -10)||(XCordinatesLocation>= this.Width + 10)))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		private void UserControl1_MouseEnter(object sender, System.EventArgs e)
		{
			// Only stops the timer; positions are kept.
			this.Rotator_Stop();
		}

		private void UserControl1_MouseLeave(object sender, System.EventArgs e)
		{
			// Restarts even if scrolling had been stopped with Rotator_Stop before the pointer
			// entered.
			this.Rotator_Start();
		}
		#endregion

		
		/// <summary>
		/// Writes the step directly. speed is not updated, and values other than 2, 4 and 10 are
		/// kept; the step methods then treat them as their top or bottom case.
		/// </summary>
		public int RotatoeSpeed
		{
			get 
			{
				return rotationSpeed;
			}
			set
			{
				rotationSpeed = value;
			}
		}

		private void rotatorIncreaseSpeedBtn_Click(object sender, System.EventArgs e)
		{
			// The speed changes before the event is raised, so handlers reading
			// Rotator_GetWebRotatorSpeed see the new value. The null check skips raising when
			// nothing is subscribed.
			Rotator_IncreaseSpeed();
			if (IncreaseSpeedClick != null)
				IncreaseSpeedClick(sender,e);
		}

		private void rotatorDecreaseSpeedBtn_Click(object sender, System.EventArgs e)
		{
			Rotator_DecreaseSpeed();
			if (DecreaseSpeedClick != null)
				DecreaseSpeedClick(sender,e);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// timer1 was created with components as its container, so disposing components also
			// disposes the timer. The item panels are child controls and go with base.Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components = null;

		#region Designer generated code
		/// <summary>
		/// Sets the control to 827 x 23 and docks panel1, 12 px wide, on the left, with the
		/// increase button on top and the decrease button below. timer1 gets only its Tick handler,
		/// so its Interval stays at the default.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.rotatorDecreaseSpeedBtn = new System.Windows.Forms.PictureBox();
			this.rotatorIncreaseSpeedBtn = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rotatorDecreaseSpeedBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rotatorIncreaseSpeedBtn)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = global::rotator2.Properties.Resources.Ticker_BG;
			this.panel1.Controls.Add(this.rotatorDecreaseSpeedBtn);
			this.panel1.Controls.Add(this.rotatorIncreaseSpeedBtn);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(12, 23);
			this.panel1.TabIndex = 0;
			// 
			// rotatorDecreaseSpeedBtn
			// 
			this.rotatorDecreaseSpeedBtn.BackColor = System.Drawing.Color.Transparent;
			this.rotatorDecreaseSpeedBtn.BackgroundImage = global::rotator2.Properties.Resources.minusGif;
			this.rotatorDecreaseSpeedBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.rotatorDecreaseSpeedBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rotatorDecreaseSpeedBtn.Location = new System.Drawing.Point(0, 13);
			this.rotatorDecreaseSpeedBtn.Name = "rotatorDecreaseSpeedBtn";
			this.rotatorDecreaseSpeedBtn.Size = new System.Drawing.Size(12, 10);
			this.rotatorDecreaseSpeedBtn.TabIndex = 2;
			this.rotatorDecreaseSpeedBtn.TabStop = false;
			this.rotatorDecreaseSpeedBtn.Click += new System.EventHandler(this.rotatorDecreaseSpeedBtn_Click);
			// 
			// rotatorIncreaseSpeedBtn
			// 
			this.rotatorIncreaseSpeedBtn.BackColor = System.Drawing.Color.Transparent;
			this.rotatorIncreaseSpeedBtn.BackgroundImage = global::rotator2.Properties.Resources.Copy_of_plusGif;
			this.rotatorIncreaseSpeedBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.rotatorIncreaseSpeedBtn.Dock = System.Windows.Forms.DockStyle.Top;
			this.rotatorIncreaseSpeedBtn.Location = new System.Drawing.Point(0, 0);
			this.rotatorIncreaseSpeedBtn.Name = "rotatorIncreaseSpeedBtn";
			this.rotatorIncreaseSpeedBtn.Size = new System.Drawing.Size(12, 12);
			this.rotatorIncreaseSpeedBtn.TabIndex = 1;
			this.rotatorIncreaseSpeedBtn.TabStop = false;
			this.rotatorIncreaseSpeedBtn.Click += new System.EventHandler(this.rotatorIncreaseSpeedBtn_Click);
			// 
			// marketWatchRotator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "marketWatchRotator";
			this.Size = new System.Drawing.Size(827, 23);
			this.Load += new System.EventHandler(this.UserControl1_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rotatorDecreaseSpeedBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rotatorIncreaseSpeedBtn)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion



		#endregion

		/// <summary>
		/// Drives the scrolling: each Tick moves the items.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Left strip holding the two speed buttons. Rotator_BackGroundImage also sets its image.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox rotatorDecreaseSpeedBtn;
		private System.Windows.Forms.PictureBox rotatorIncreaseSpeedBtn;
	}
}

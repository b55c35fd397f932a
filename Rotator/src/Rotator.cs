/*
 * A horizontally scrolling ticker: each added item becomes a Panel holding a clickable Label and
 * an optional PictureBox. New items are queued in tempItems, and timerAdd_Tick moves them into two
 * index-aligned lists, items (the panels) and itemsGhost (their RotatorItems position records),
 * placing each one behind the last item. rotationTimer_Tick then moves every item's stored X by
 * rotationSpeed on each tick, and when item 0 has left the far edge it resets all items to
 * precomputed wrap positions. Deletions are only flagged; the tick carries them out and widens the
 * jump of the earlier items to close the gap. Hovering an item pauses the timer, clicking a label
 * raises ItemClicked, and the plus and minus images change the step between 2, 4 and 10 pixels.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rotator.Properties;
namespace Rotator
{
    public class Rotator : UserControl
    {
        private IContainer components;
        private Timer rotationTimer;
        /// <summary>
        /// One Panel per item, in the order added; items[i] always pairs with itemsGhost[i], so
        /// every add and remove must touch both lists at the same index.
        /// </summary>
        private ArrayList items;
        /// <summary>
        /// RotatorItems records for the panels in items: the stored X, wrap targets and delete/fix
        /// flags. Each record is read, changed and written back into the list, so a changed local
        /// copy has no effect until it is stored again.
        /// </summary>
        private ArrayList itemsGhost;
        /// <summary>
        /// TempItem entries waiting for timerAdd_Tick to place them and move them into items and
        /// itemsGhost.
        /// </summary>
        private ArrayList tempItems;
        private Panel speedManipulatorsPanel_LR;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private RotationSpeed speed;
        public delegate void PanelClick(RotatorItemData itemData);
        /// <summary>
        /// Counter used for each new item's ID and label Tag prefix; it is incremented before use,
        /// so the first item gets "1".
        /// </summary>
        private int itemsIndex;
        /// <summary>
        /// Index of the item being removed during a tick. FixRotatorPositions reads it as its loop
        /// bound, and it is set back to -1 after each removal.
        /// </summary>
        private int itemTodelete;
        /// <summary>
        /// X of the newest item in left-to-right mode; the tick and timerAdd_Tick both update it,
        /// and Rotator_AddNewItem uses it for its provisional placement.
        /// </summary>
        private int rotatorCurrentPosition;
        /// <summary>
        /// Right-to-left counterpart of rotatorCurrentPosition.
        /// </summary>
        private int rotatorCurrentPositionReversed;
        /// <summary>
        /// Pixels moved per rotationTimer tick. The speed methods keep it at 2, 4 or 10, but
        /// RotatoeSpeed can store any value.
        /// </summary>
        private int rotationSpeed;
        private int itemsToDeleteCounter;
        private bool isRigthToLeft;
        /// <summary>
        /// Drains tempItems. Each of its ticks places every queued item, then starts it again.
        /// </summary>
        private Timer timerAdd;
        public event EventHandler IncreaseSpeedClick;

        public event EventHandler DecreaseSpeedClick;

        public delegate void SpeedManipulator();
        /// <summary>
        /// Public handles to the speed methods, so a host can change speed without the plus/minus
        /// images.
        /// </summary>
        public SpeedManipulator speedManipulationIncrement;
        public SpeedManipulator speedManipulationDecrement;
        /// <summary>
        /// Horizontal gap, default 20. timerAdd_Tick applies it twice between neighbours, and it is
        /// also the Y used when an item is first placed.
        /// </summary>
        private int itemsSpacing_H;
        /// <summary>
        /// Y that the rotation tick gives every panel it moves, default 5.
        /// </summary>
        private int itemsSpacing_V;
        public event PanelClick ItemClicked;


        public delegate void CreateRotatorItem1(string name, string value1, string value2, string imagePath, int imageWidth, int imageHeight, ImageLayout imageLayout, FontFamily fontName, Color fontColor, FontStyle fontStyle, float fontSize);

        public delegate void CreateRotatorItem2(string name, string value1, string value2, int valuesSize, string imagePath, int imageWidth, int imageHeight, ImageLayout imageLayout, FontFamily fontName, Color fontColor, FontStyle fontStyle, float fontSize);

        private CreateRotatorItem1 insertItem1;
        private CreateRotatorItem2 insertItem2;

        
        
        public Rotator()
        {
            this.InitializeComponent();
            this.items = new ArrayList();
            this.itemsGhost = new ArrayList();
            this.tempItems = new ArrayList();
            this.itemsIndex = 0;
            // InitializeComponent has already set the size to 827 wide, so this starts at 527.
            this.rotatorCurrentPosition = (this.Width - 300);
            this.rotatorCurrentPositionReversed = 300;
            this.rotationSpeed = 4;
            this.isRigthToLeft = false;
            this.itemsToDeleteCounter = 0;
            this.speed = RotationSpeed.Normal;
            this.speedManipulationIncrement = new SpeedManipulator(this.Rotator_IncreaseSpeed);
            this.speedManipulationDecrement = new SpeedManipulator(this.Rotator_DecreaseSpeed);
            this.itemsSpacing_H = 20;
            this.itemsSpacing_V = 5;
        }

        
        /// <summary>
        /// Switching direction only flips isRigthToLeft and docks the speed panel on the matching
        /// side. Items already on screen keep their positions and simply start moving the other way
        /// on the next tick.
        /// </summary>
        public Rotator_RotationDirection Rotator_SetRotationDirection
        {
            get
            {
                if (this.isRigthToLeft)
                {
                   return Rotator_RotationDirection.Right_to_Left;
                }
                return Rotator_RotationDirection.Left_to_Right;
            }
            set
            {
                if (value == Rotator_RotationDirection.Right_to_Left)
                {
                    if (!this.isRigthToLeft)
                    {
                        this.isRigthToLeft = true;
                        this.speedManipulatorsPanel_LR.Dock = DockStyle.Right;
                       
                    }
                }
                else if (value == Rotator_RotationDirection.Left_to_Right && this.isRigthToLeft)
                {
                    this.isRigthToLeft = false;
                    this.speedManipulatorsPanel_LR.Dock = DockStyle.Left;
                   
                }
            }   
        }

        /// <summary>
        /// Loads the file twice so that the control and the speed panel each hold their own Image.
        /// Image.FromFile throws if the path is missing or is not an image.
        /// </summary>
        public void Rotator_BackGroundImage(string imagePath, ImageLayout imageLayout)
        {
            Image image = Image.FromFile(imagePath);
            Image image2 = Image.FromFile(imagePath);
            this.BackgroundImage = image;
            this.speedManipulatorsPanel_LR.BackgroundImage = image2;
            this.BackgroundImageLayout = imageLayout;
            this.speedManipulatorsPanel_LR.BackgroundImageLayout = imageLayout;
        }

        /// <summary>
        /// Clears only the control's image; the speed panel keeps the copy set by
        /// Rotator_BackGroundImage.
        /// </summary>
        public void Rotator_RemoveImage()
        {
            this.BackgroundImage = null;
        }

        /// <summary>
        /// Read by timerAdd_Tick as the gap, applied on both sides, so 20 gives 40 px between
        /// items.
        /// </summary>
        public int SpacesBetweenItems
        {
            get
            {
                return this.itemsSpacing_H;
            }
            set
            {
                this.itemsSpacing_H = value;
            }
        }

        /// <summary>
        /// Y given to each panel while it rotates.
        /// </summary>
        public int TopMargine
        {
            get
            {
                return this.itemsSpacing_V;
            }
            set
            {
                this.itemsSpacing_V = value;
            }
        }

        /// <summary>
        /// Steps 2 to 4, and 4 to 10. The 4 to 10 step leaves speed at Normal. Any other value,
        /// including 10, becomes 10 with Fast.
        /// </summary>
        public void Rotator_IncreaseSpeed()
        {
            if (this.rotationSpeed == 2)
            {
                this.speed = RotationSpeed.Normal;
                this.rotationSpeed = 4;
                return;
            }
            if (this.rotationSpeed == 4)
            {
                this.speed = RotationSpeed.Normal;
                this.rotationSpeed = 10;
                return;
            }
            this.rotationSpeed = 10;
            this.speed = RotationSpeed.Fast;
        }

        /// <summary>
        /// Steps 10 to 4 and 4 to 2. Any other value, including 2, becomes 2 with Slow.
        /// </summary>
        public void Rotator_DecreaseSpeed()
        {
            if (this.rotationSpeed == 10)
            {
                this.speed = RotationSpeed.Normal;
                this.rotationSpeed = 4;
                return;
            }
            if (this.rotationSpeed == 4)
            {
                this.speed = RotationSpeed.Slow;
                this.rotationSpeed = 2;
                return;
            }
            this.rotationSpeed = 2;
            this.speed = RotationSpeed.Slow;
        }

         /// <summary>
         /// Pixels per 20 ms rotationTimer tick. For example, 4 gives about 200 px per second when
         /// the timer keeps its interval.
         /// </summary>
         public int Rotator_GetWindowsRotatorSpeed
        {
            get
            {
                return this.rotationSpeed;
            }
        }
        /// <summary>
        /// Maps 2 to 300 and 4 to 150. Every other value, including 10 and any custom value set
        /// through RotatoeSpeed, maps to 1.
        /// </summary>
        public int Rotator_GetWebRotatorSpeed
        {
            get
            {
                if (this.rotationSpeed == 2)
                {
                    return 300;
                }
                if (this.rotationSpeed == 4)
                {
                    return 150;
                }
                return 1;
            }
        }
        /// <summary>
        /// Inverse of Rotator_GetWebRotatorSpeed: 1 gives 10, 150 gives 4, and any other value
        /// gives 2. So 300 round-trips to 2, and an unknown value falls back to slow.
        /// </summary>
        public int Rotator_InitializeSpeed
        {
            set
            {
                if (value == 1)
                {
                    this.rotationSpeed = 10;                    
                    this.speed = RotationSpeed.Fast;
                    return;
                }
                if (value == 150)
                {
                    this.rotationSpeed = 4;
                    this.speed = RotationSpeed.Normal;
                    return;
                }
                this.rotationSpeed = 2;
                this.speed = RotationSpeed.Slow;
            }
        }
        /// <summary>
        /// Sets the normal step of 4 px, which the web speed reports as 150.
        /// </summary>
        public void Rotator_SetToNormalSpeed()
        {
            this.rotationSpeed = 4;
            this.speed = RotationSpeed.Normal;
        }

        /// <summary>
        /// Builds the item's panel and record and queues them. The location set here is
        /// provisional, because timerAdd_Tick places the panel again relative to the last item
        /// before it is shown.
        /// </summary>
        public void Rotator_AddNewItem(string text, string value, string imagePath, int imageWidth, int imageHeight, ImageLayout imageLayout, FontFamily fontName, Color fontColor, FontStyle fontStyle, float fontSize)
        {
            int itemFullWidth = 0;
            RotatorItems rotatorItem = default(RotatorItems);
            rotatorItem.deleteItem = false;
            rotatorItem.Text = text;
            Panel panel = new Panel();
            panel.Parent = this;
            panel.Font = new Font(fontName, fontSize, fontStyle);
            panel.ForeColor = fontColor;
            panel.BackColor = Color.Transparent;
            panel.MouseEnter += this.UserControl1_MouseEnter;
            panel.MouseLeave += this.UserControl1_MouseLeave;
            Label label = new Label();
            label.Parent = panel;
            label.Location = new Point(0, 0);
            label.Text = text;
            rotatorItem.Value = value;
            label.Cursor = Cursors.Hand;
            this.itemsIndex++;
            rotatorItem.ID = this.itemsIndex.ToString();
            label.Tag = this.itemsIndex+ "\u0001" + value;
            label.Size = new Size(label.PreferredWidth, label.PreferredHeight);
            itemFullWidth = label.Size.Width;
            label.MouseEnter += this.UserControl1_MouseEnter;
            label.MouseLeave += this.UserControl1_MouseLeave;
            // Only the label raises ItemClicked; the panel and the image only pause and resume the
            // rotation.
            label.Click += this.rotatorPanel_Click;
            // With no image path, the item is as wide as the label text alone.
            if (imagePath != null && imagePath != "")
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.BackgroundImage = Image.FromFile(imagePath);
                pictureBox.Size = new Size(imageWidth, imageHeight);
                pictureBox.Parent = panel;
                pictureBox.BackgroundImageLayout = imageLayout;
                // The image sits just right of the label and 5 px higher, and its width is added
                // to the panel width.
                pictureBox.Location = new Point(label.Location.X + label.Width, -5);
                pictureBox.MouseEnter += this.UserControl1_MouseEnter;
                pictureBox.MouseLeave += this.UserControl1_MouseLeave;
                itemFullWidth += pictureBox.Width;
            }
            int position = this.rotatorCurrentPosition;
            int positionReversed = this.rotatorCurrentPositionReversed;
            // The first item keeps the default Location (0,0) here. Later items are set 90 px past
            // the previous panel, or before it in right-to-left mode.
            if (this.items.Count > 0)
            {
                Panel previousPanel = (Panel)this.items[this.items.Count - 1];
                if (this.isRigthToLeft)
                {
                    positionReversed = positionReversed + -itemFullWidth - 90;
                    panel.Location = new Point(positionReversed, this.itemsSpacing_H);
                }
                else
                {
                    position = position + previousPanel.Width + 90;
                    panel.Location = new Point(position, this.itemsSpacing_H);
                }
            }
            rotatorItem.currentPosition = panel.Location.X;
            // Every panel is 30 px tall regardless of font size or image height.
            panel.Size = new Size(itemFullWidth, 30);
            // Placeholder wrap target. It holds only while this is the newest item, because the
            // next add recomputes the wrap targets of all existing items.
            rotatorItem.reRotateLocation = 50;
            // Starts at the control width and grows by the new width plus spacing each time a
            // later item is added.
            rotatorItem.reveresedReRotateLocation = this.Width;
            this.AddItem(panel, rotatorItem);
        }
        

        /// <summary>
        /// Only flags the records; rotationTimer_Tick disposes and removes them on its next pass.
        /// Items still waiting in tempItems are not flagged and will appear later.
        /// </summary>
        public void Rotator_ClearItems()
        {
            for (int i = 0; i < this.itemsGhost.Count; i++)
            {
                RotatorItems rotatorItem = (RotatorItems)this.itemsGhost[i];
                rotatorItem.deleteItem = true;
                this.itemsGhost[i] = rotatorItem;
            }
        }

        public void Rotator_Stop()
        {
            this.rotationTimer.Stop();
        }

        public void Rotator_Start()
        {
            this.rotationTimer.Start();
        }

        /// <summary>
        /// Starts the rotation when the control loads, even though items appear only after timerAdd
        /// starts.
        /// </summary>
        private void UserControl1_Load(object sender, EventArgs e)
        {
            this.rotationTimer.Start();
        }

        /// <summary>
        /// Caller must dispose the panel first. The width is read before removal so
        /// FixRotatorPositions can shift the other items by it.
        /// </summary>
        private int DeleteRotatorItem(int index)
        {
            Panel panel = (Panel)this.items[index];
            int width = panel.Width;
            this.items.RemoveAt(index);
            this.itemsGhost.RemoveAt(index);
            return width;
        }

        /// <summary>
        /// For every item before the removed index, moves its wrap targets by the removed width and
        /// flags it so the next tick adds widthToFix as a one-time extra jump. The bound is the
        /// field itemTodelete, which the tick sets to the same index first.
        /// </summary>
        private void FixRotatorPositions(int itemToDelete, int itemWidth)
        {
            for (int i = 0; i < this.itemTodelete; i++)
            {
                RotatorItems rotatorItem = (RotatorItems)this.itemsGhost[i];
                rotatorItem.reRotateLocation += itemWidth;
                rotatorItem.reveresedReRotateLocation += -itemWidth;
                rotatorItem.positionNeedFix = true;
                rotatorItem.widthToFix += itemWidth;
                this.itemsGhost[i] = rotatorItem;
            }
        }

        /// <summary>
        /// Immediate variant of the queued add. It flags existing records with the same ID for
        /// deletion, recomputes the wrap chain the same way timerAdd_Tick does, then appends the
        /// new item without placing it.
        /// </summary>
        private void AddItem(Panel rotatorPanel, RotatorItems rotatorItem, int itemsLocationsItem)
        {
            int itemsFixed = 0;
            for (int i = this.items.Count - 1; i >= 0; i--)
            {
                RotatorItems rotatorItems = (RotatorItems)this.itemsGhost[i];
                if (rotatorItems.ID == rotatorItem.ID)
                {
                    rotatorItems.deleteItem = true;
                    this.itemsToDeleteCounter++;
                    this.itemsGhost[i] = rotatorItems;
                }
            }
            itemsFixed = 0;
            for (int j = this.items.Count - 1; j >= 0; j--)
            {
                RotatorItems rotatorItems = (RotatorItems)this.itemsGhost[j];
                Panel panel = (Panel)this.items[j];
                if (itemsFixed == 0)
                {
                    // The last item's wrap target is just off the left edge, and each earlier item
                    // is chained further left by its own width plus spacing.
                    rotatorItems.reRotateLocation = -panel.Width - this.itemsSpacing_H;
                }
                else
                {
                    RotatorItems rotatorItems2 = (RotatorItems)this.itemsGhost[j + 1];
                    rotatorItems.reRotateLocation = rotatorItems2.reRotateLocation - panel.Width - this.itemsSpacing_H;
                }
                rotatorItems.reveresedReRotateLocation = rotatorItems.reveresedReRotateLocation + (rotatorPanel.Width + this.itemsSpacing_H);
                this.itemsGhost[j] = rotatorItems;
                itemsFixed++;
            }
            this.items.Add(rotatorPanel);
            this.itemsGhost.Add(rotatorItem);
        }

        /// <summary>
        /// Adds are queued and applied on the next timerAdd tick instead of immediately, so
        /// placement happens in one place.
        /// </summary>
        private void AddItem(Panel rotatorPanel, RotatorItems rotatorItem)
        {
            this.tempItems.Add(new TempItem(rotatorItem, rotatorPanel));
            this.timerAdd.Start();
        }

        /// <summary>
        /// Target of the Positioning delegate run through Invoke in rotationTimer_Tick.
        /// </summary>
        private void NewPosition(int x, int y, Panel temp)
        {
            temp.Location = new Point(x, y);
        }

        /// <summary>
        /// Speed button handlers; unlike the picture-box handlers, these raise no events.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Rotator_IncreaseSpeed();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Rotator_DecreaseSpeed();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.Rotator_SetToNormalSpeed();
        }

        /// <summary>
        /// Runs every 20 ms. For each item in order, it removes flagged items, catches the panel up
        /// to its stored X, records the newest item's X, wraps all items once item 0 has passed the
        /// far edge, and otherwise moves the stored X by rotationSpeed. The panel is moved only
        /// while it is visible.
        /// </summary>
        private void rotationTimer_Tick(object sender, EventArgs e)
        {
            for (int i = 0; i < this.items.Count; i++)
            {
                Panel panel = (Panel)this.items[i];
                RotatorItems rotatorItem = (RotatorItems)this.itemsGhost[i];
                // Removal happens inside the loop. i is not moved back, so the item that shifts
                // into slot i is first processed on the next tick.
                if (rotatorItem.deleteItem)
                {
                    this.itemTodelete = i;
                    panel.Dispose();
                    int itemWidth = this.DeleteRotatorItem(this.itemTodelete);
                    this.FixRotatorPositions(this.itemTodelete, itemWidth);
                    this.itemsToDeleteCounter--;
                    this.itemTodelete = -1;
                    continue;
                }
                if (this.isRigthToLeft)
                {
                    // The moved X is applied only while visible. This line lets a panel last shown
                    // near the edge take its stored X once more, which can already be past the
                    // edge, so the wrap test below can fire.
                    if (this.CheckIfPositionVisible(panel.Location.X, panel.Width))
                    {
                        panel.Location = new Point(rotatorItem.currentPosition, this.itemsSpacing_V);
                    }
                    if (i == this.items.Count - 1)
                    {
                        this.rotatorCurrentPositionReversed = rotatorItem.currentPosition;
                    }
                    // Wraps only when item 0 is fully off the left edge. All items are reset, and
                    // continue skips only item 0's move; later items are still moved this tick
                    // from their reset positions.
                    if (panel.Location.X <= -panel.Width && i == 0)
                    {
                        for (int j = 0; j < this.items.Count; j++)
                        {
                            Panel panel2 = (Panel)this.items[j];
                            RotatorItems rotatorItems = (RotatorItems)this.itemsGhost[j];
                            // For example, a reversed wrap target of 900 puts the item at 1300,
                            // off the right edge, to scroll back in.
                            rotatorItems.currentPosition = rotatorItems.reveresedReRotateLocation + 400;
                            panel2.Location = new Point(rotatorItems.currentPosition, this.itemsSpacing_V);
                            this.itemsGhost[j] = rotatorItems;
                            this.items[j] = panel2;
                        }
                        continue;
                    }
                    RotatorItems rotatorItems2 = (RotatorItems)this.itemsGhost[i];
                    if (rotatorItems2.positionNeedFix)
                    {
                        // Applies the one-time widthToFix jump on top of the normal step: X 300,
                        // speed 4 and an 80 px gap give 216.
                        rotatorItems2.currentPosition = rotatorItems2.currentPosition - this.rotationSpeed - rotatorItems2.widthToFix;
                        if (this.CheckIfPositionVisible(rotatorItems2.currentPosition, panel.Width))
                        {
                            // NewPosition is run through Control.Invoke with the new X and
                            // itemsSpacing_V as Y.
                            Positioning method = new Positioning(this.NewPosition);
                            if (base.InvokeRequired)
                            {
                                base.Invoke(method, new object[]
                                {
                                    rotatorItems2.currentPosition,
                                    this.itemsSpacing_V,
                                    panel
                                });
                            }
                            else
                            {
                                base.Invoke(method, new object[]
                                {
                                    rotatorItems2.currentPosition,
                                    this.itemsSpacing_V,
                                    panel
                                });
                            }
                        }
                        // Clearing the flag makes the extra jump happen only once per removal.
                        rotatorItems2.positionNeedFix = false;
                        rotatorItems2.widthToFix = 0;
                    }
                    else
                    {
                        rotatorItems2.currentPosition -= this.rotationSpeed;
                        if (this.CheckIfPositionVisible(rotatorItems2.currentPosition, panel.Width))
                        {
                            Positioning method2 = new Positioning(this.NewPosition);
                            if (base.InvokeRequired)
                            {
                                base.Invoke(method2, new object[]
                                {
                                    rotatorItems2.currentPosition,
                                    this.itemsSpacing_V,
                                    panel
                                });
                            }
                            else
                            {
                                base.Invoke(method2, new object[]
                                {
                                    rotatorItems2.currentPosition,
                                    this.itemsSpacing_V,
                                    panel
                                });
                            }
                        }
                    }
                    // The changed copy must be written back, or the step is lost.
                    this.itemsGhost[i] = rotatorItems2;
                }
                else
                {
                    if (this.CheckIfPositionVisible(panel.Location.X, panel.Width))
                    {
                        panel.Location = new Point(rotatorItem.currentPosition, this.itemsSpacing_V);
                    }
                    if (i == this.items.Count - 1)
                    {
                        this.rotatorCurrentPosition = rotatorItem.currentPosition;
                    }
                    // Mirror of the right-to-left branch: the wrap happens once item 0's panel is
                    // at or past the parent's right edge.
                    if (panel.Location.X >= panel.Parent.Width && i == 0)
                    {
                        for (int k = 0; k < this.items.Count; k++)
                        {
                            Panel panel3 = (Panel)this.items[k];
                            RotatorItems rotatorItems3 = (RotatorItems)this.itemsGhost[k];
                            // For example, a wrap target of -100 puts the item at -500, so it
                            // re-enters from the left after 400 px more.
                            rotatorItems3.currentPosition = rotatorItems3.reRotateLocation - 400;
                            panel3.Location = new Point(rotatorItems3.currentPosition, this.itemsSpacing_V);
                            this.itemsGhost[k] = rotatorItems3;
                            this.items[k] = panel3;
                        }
                        continue;
                    }
                    RotatorItems rotatorItems4 = (RotatorItems)this.itemsGhost[i];
                    if (rotatorItems4.positionNeedFix)
                    {
                        // Same one-time jump, moving right: X 100, speed 4 and widthToFix 80 give
                        // 184.
                        rotatorItems4.currentPosition = rotatorItems4.currentPosition + this.rotationSpeed + rotatorItems4.widthToFix;
                        if (this.CheckIfPositionVisible(rotatorItems4.currentPosition, panel.Width))
                        {
                            Positioning method3 = new Positioning(this.NewPosition);
                            if (base.InvokeRequired)
                            {
                                base.Invoke(method3, new object[]
                                {
                                    rotatorItems4.currentPosition,
                                    this.itemsSpacing_V,
                                    panel
                                });
                            }
                            else
                            {
                                base.Invoke(method3, new object[]
                                {
                                    rotatorItems4.currentPosition,
                                    this.itemsSpacing_V,
                                    panel
                                });
                            }
                        }
                        rotatorItems4.positionNeedFix = false;
                        rotatorItems4.widthToFix = 0;
                    }
                    else
                    {
                        rotatorItems4.currentPosition += this.rotationSpeed;
                        if (this.CheckIfPositionVisible(rotatorItems4.currentPosition, panel.Width))
                        {
                            Positioning method4 = new Positioning(this.NewPosition);
                            if (base.InvokeRequired)
                            {
                                base.Invoke(method4, new object[]
                                {
                                    rotatorItems4.currentPosition,
                                    this.itemsSpacing_V,
                                    panel
                                });
                            }
                            else
                            {
                                base.Invoke(method4, new object[]
                                {
                                    rotatorItems4.currentPosition,
                                    this.itemsSpacing_V,
                                    panel
                                });
                            }
                        }
                    }
                    this.itemsGhost[i] = rotatorItems4;
                }
            }
        }
        

        /// <summary>
        /// Places every queued item next to the last placed item, rebuilds the wrap targets of the
        /// existing items, and moves the entry into items and itemsGhost. Then it restarts itself
        /// and the rotation timer.
        /// </summary>
        private void timerAdd_Tick(object sender, EventArgs e)
        {
            if (this.tempItems.Count != 0)
            {
                // Stopped while the queue is drained, so a tick cannot fire during the loop.
                this.timerAdd.Stop();
                int leftEdge = 0;
                // With no items, the first item goes just off an edge: width 80 and spacing 20
                // give X -100 left-to-right, or 847 right-to-left with the control width of 827.
                int rightEdge = base.Width;
                if (this.items.Count > 0)
                {
                    // leftEdge is the last item's left edge minus spacing, and rightEdge its right
                    // edge plus spacing. The spacing is applied once here and once more below, so
                    // neighbours end up twice itemsSpacing_H apart. Example: last item at x=200,
                    // width 100, spacing 20, new item width 80 gives leftEdge=180-80=100, and the
                    // item is placed at 80, 40 px before 200.
                    leftEdge = ((Panel)this.items[this.items.Count - 1]).Location.X - this.itemsSpacing_H;
                    rightEdge = ((Panel)this.items[this.items.Count - 1]).Location.X + ((Panel)this.items[this.items.Count - 1]).Width + this.itemsSpacing_H;
                }
                while (this.tempItems.Count != 0)
                {
                    TempItem tempItem = (TempItem)this.tempItems[0];
                    leftEdge -= tempItem.panelItem.Width;
                    int position = leftEdge - this.itemsSpacing_H;
                    // In right-to-left mode the new item goes after the last one's right edge plus
                    // two gaps.
                    int positionReversed = rightEdge + this.itemsSpacing_H;
                    // Keeps the newest-item X in step for Rotator_AddNewItem's provisional
                    // placement.
                    this.rotatorCurrentPosition = position;
                    this.rotatorCurrentPositionReversed = positionReversed;
                    if (!this.isRigthToLeft)
                    {
                        tempItem.rotatorItem.currentPosition = this.rotatorCurrentPosition;
                        tempItem.panelItem.Location = new Point(this.rotatorCurrentPosition, this.itemsSpacing_H);
                    }
                    else if (this.isRigthToLeft)
                    {
                        tempItem.rotatorItem.currentPosition = this.rotatorCurrentPositionReversed;
                        tempItem.panelItem.Location = new Point(this.rotatorCurrentPositionReversed, this.itemsSpacing_H);
                    }
                    // The new panel is shown here, after its real position has been set.
                    tempItem.panelItem.Visible = true;
                    int itemsFixed = 0;
                    // Rebuilds the wrap chain of the existing items from the last one back. For
                    // example, with a last item 80 wide, the one before it 100 wide and spacing
                    // 20, their targets become -100 and -220.
                    for (int i = this.items.Count - 1; i >= 0; i--)
                    {
                        RotatorItems rotatorItems = (RotatorItems)this.itemsGhost[i];
                        Panel panel = (Panel)this.items[i];
                        if (itemsFixed == 0)
                        {
                            rotatorItems.reRotateLocation = -panel.Width - this.itemsSpacing_H;
                        }
                        else
                        {
                            RotatorItems rotatorItems2 = (RotatorItems)this.itemsGhost[i + 1];
                            rotatorItems.reRotateLocation = rotatorItems2.reRotateLocation - panel.Width - this.itemsSpacing_H;
                        }
                        // Each existing reversed wrap target moves right by the new item's width
                        // plus spacing.
                        rotatorItems.reveresedReRotateLocation = rotatorItems.reveresedReRotateLocation + (tempItem.panelItem.Width + this.itemsSpacing_H);
                        this.itemsGhost[i] = rotatorItems;
                        itemsFixed++;
                    }
                    this.items.Add(tempItem.panelItem);
                    this.itemsGhost.Add(tempItem.rotatorItem);
                    this.tempItems.RemoveAt(0);
                    // The edges move to the item just added, so the next queued item lines up
                    // behind it.
                    leftEdge = ((Panel)this.items[this.items.Count - 1]).Location.X - this.itemsSpacing_H;
                    rightEdge = ((Panel)this.items[this.items.Count - 1]).Location.X + ((Panel)this.items[this.items.Count - 1]).Width + this.itemsSpacing_H;
                }
                this.timerAdd.Start();
                this.Rotator_Start();
            }
        }

        /// <summary>
        /// True when any part of the item lies within 10 px outside either edge. For example, with
        /// width 827, X -85 and width 80 gives -5 &gt; -10, so the item counts as visible.
        /// </summary>
        private bool CheckIfPositionVisible(int XCordinatesLocation, int itemWidth)
        {
            return XCordinatesLocation + itemWidth > -10 && XCordinatesLocation < this.Width + 10;
        }

        /// <summary>
        /// Entering any item panel, label or image stops the rotation; leaving it starts the
        /// rotation again.
        /// </summary>
        private void UserControl1_MouseEnter(object sender, EventArgs e)
        {
            this.Rotator_Stop();
        }

        private void UserControl1_MouseLeave(object sender, EventArgs e)
        {
            this.Rotator_Start();
        }

        private void rotatorPanel_Click(object sender, EventArgs e)
        {
            string[] array = ((Label)sender).Tag.ToString().Split(new char[]
            {
                '\u0001'
            });
            if (this.ItemClicked != null)
            {
                RotatorItemData itemData = default(RotatorItemData);
                itemData.Text = ((Label)sender).Text;
                itemData.Value = array[1];
                this.ItemClicked(itemData);
            }
        }

        /// <summary>
        /// Stores the value directly, without updating speed. Values other than 2, 4 and 10 take
        /// the fallback branches in the speed methods.
        /// </summary>
        public int RotatoeSpeed
        {
            get
            {
                return this.rotationSpeed;
            }
            set
            {
                this.rotationSpeed = value;
            }
        }

        /// <summary>
        /// Changes the speed before notifying subscribers, so handlers see the new rotationSpeed.
        /// </summary>
        private void rotatorIncreaseSpeedBtn_Click(object sender, EventArgs e)
        {
            this.Rotator_IncreaseSpeed();
            if (this.IncreaseSpeedClick != null)
            {
                this.IncreaseSpeedClick(sender, e);
            }
        }

        private void rotatorDecreaseSpeedBtn_Click(object sender, EventArgs e)
        {
            this.Rotator_DecreaseSpeed();
            if (this.DecreaseSpeedClick != null)
            {
                this.DecreaseSpeedClick(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the rotation interval to 20 ms and docks the speed panel on the left (12 px wide),
        /// with the plus image at its top and the minus image at its bottom. It also wires Load to
        /// start rotating. timerAdd gets no interval here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.rotationTimer = new Timer(this.components);
            this.timerAdd = new Timer(this.components);
            this.speedManipulatorsPanel_LR = new Panel();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.speedManipulatorsPanel_LR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            base.SuspendLayout();
            this.rotationTimer.Interval = 20;
            this.rotationTimer.Tick += new EventHandler(this.rotationTimer_Tick);
            this.timerAdd.Tick += new EventHandler(this.timerAdd_Tick);
            this.speedManipulatorsPanel_LR.BackgroundImage = Resources.Ticker_BG_LR;
            this.speedManipulatorsPanel_LR.Controls.Add(this.pictureBox1);
            this.speedManipulatorsPanel_LR.Controls.Add(this.pictureBox2);
            this.speedManipulatorsPanel_LR.Dock = DockStyle.Left;
            this.speedManipulatorsPanel_LR.Location = new Point(0, 0);
            this.speedManipulatorsPanel_LR.Name = "speedManipulatorsPanel_LR";
            this.speedManipulatorsPanel_LR.Size = new Size(12, 83);
            this.speedManipulatorsPanel_LR.TabIndex = 1;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage =(Image)global::Rotator.Properties.Resources.minusGif;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Dock = DockStyle.Bottom;
            this.pictureBox1.Location = new Point(0, 73);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(12, 10);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.rotatorDecreaseSpeedBtn_Click);
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.BackgroundImage = Resources.Copy_of_plusGif;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox2.Dock = DockStyle.Top;
            this.pictureBox2.Location = new Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(12, 12);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.rotatorIncreaseSpeedBtn_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.speedManipulatorsPanel_LR);
            base.Name = "Rotator";
            base.Size = new Size(827, 83);
            base.Load += new EventHandler(this.UserControl1_Load);
            this.speedManipulatorsPanel_LR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            base.ResumeLayout(false);
        }
    }
}

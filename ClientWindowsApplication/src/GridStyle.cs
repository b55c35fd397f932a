/*
 * Shows a borderless dialog for restyling a live UltraGrid. The user picks an item from a tree,
 * and the font, color and bold editors are filled from that item's current appearance. Save writes
 * the editors back to the matching appearance objects, and Reset applies a fixed Verdana palette
 * to them. The selected node's text, kept in ProperityName, decides which appearance Save and
 * Reset touch. Column nodes map to band-0 columns by their position in the tree. On close the
 * form's settings and the grid layout XML are written out; the layout goes to a folder chosen by
 * the owner's language.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
namespace ClientWindowsApplication
{
    /// <summary>
    /// Dialog that edits the appearance of a live UltraGrid. Edits are applied to the passed grid
    /// at once, and the grid layout is written to a per-language XML file when the dialog closes.
    /// </summary>
    public class GridStyle : Form
    {
        /// <summary>
        /// Gets a GDI region handle for a rectangle with elliptical corners. The two last arguments
        /// are the corner ellipse's width and height. panelUp_Resize frees the handle with
        /// DeleteObject once the form's Region has been built from it.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,
            int nTopRect,
            int nRightRect,
            int nBottomRect,
            int nWidthEllipse,
            int nHeightEllipse
        );
        /// <summary>
        /// Frees a GDI object handle. The bool result is ignored by the callers here.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// The owning main form supplies the language, the folder path, the theme switch, the
        /// session idle counter, and the parent for message boxes.
        /// </summary>
        ClientForm clientForm;
        /// <summary>
        /// Holds the Text of the tree node last loaded. SaveProperites and ResetOtherStyle switch
        /// on it, so it must match one of the node captions built in InitializeComponent or a
        /// column caption added at load.
        /// </summary>
        string ProperityName;
        /// <summary>
        /// The grid being restyled. Every edit goes straight into its DisplayLayout, and its band-0
        /// columns supply the column node captions.
        /// </summary>
        Infragistics.Win.UltraWinGrid.UltraGrid grid;
        /// <summary>
        /// This is the Windows message for a left button press in the non-client area.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// This hit-test code stands for the caption area, so the press is handled as a window
        /// drag.
        /// </summary>
        public const int HT_CAPTION = 0x2;
        private System.Windows.Forms.Label LabelOld;
        private System.Windows.Forms.Label LabelConfirm;
        private System.Windows.Forms.Label labelNew;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadButton radButtonCancel;
        private Telerik.WinControls.UI.RadButton radButtonSave;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelDown;
        private System.Windows.Forms.Panel panelUp;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.Label labelTitle;
        /// <summary>
        /// Node texts are the keys the switches compare, and node positions are used as column
        /// indexes, so renaming or reordering nodes changes which appearance gets edited.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewGridItems;
        private System.Windows.Forms.Panel panelColors;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Filled with the whole sizes 6 to 18 by FillFontSizeCombo. The text of its selected item
        /// is parsed as the point size on Save.
        /// </summary>
        private Telerik.WinControls.UI.RadComboBox radComboBoxColumnFontSize;
        private System.Windows.Forms.CheckBox checkBoxColumnBold;
        /// <summary>
        /// The text "Default" is a marker meaning "leave the font name as it is". LoadOtherStyle
        /// also shows it when the appearance has no name set.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraFontNameEditor ultraFontNameEditorColumnFont;
        /// <summary>
        /// Edits the background color of the selected item. LoadOtherStyle fills it and
        /// SaveProperites reads it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBackColor;
        /// <summary>
        /// Edits the text color of the selected item. LoadOtherStyle fills it and SaveProperites
        /// reads it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerFontColor;
        private Telerik.WinControls.UI.RadButton radButtonReset;
        /// <summary>
        /// Used only to post WM_NCLBUTTONDOWN with HT_CAPTION to this form's own handle, which
        /// starts a window drag.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Ends the mouse capture the pressed control holds, so the non-client message can start
        /// the move.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// The file name is relative to the language folder chosen when the dialog closes.
        /// </summary>
        string FileName = "";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// clientForm and grid are dereferenced without checks, so both must be non-null. The
        /// editors are not filled here. That happens in the Load handler, after the handle exists.
        /// filename is used only when the dialog closes.
        /// </summary>
        public GridStyle(ClientForm clientForm, Infragistics.Win.UltraWinGrid.UltraGrid grid, string filename)
        {
            // As an owned form, it stays above clientForm and is minimized and closed along with
            // it.
            clientForm.AddOwnedForm(this);
            this.clientForm = clientForm;
            this.grid = grid;
           FileName = filename;
            // Builds the controls and the three root nodes "Grid", "Columns" and "Columns Header".
            // The column children are added later, in the Load handler.
            InitializeComponent();
            // The theme is applied after InitializeComponent, so it acts on controls that already
            // exist.
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }
        private void SwitchView(string language)
        {
           
        }
        /// <summary>
        /// Close raises FormClosing, so closing with this button still writes the grid layout file.
        /// Edits already saved to the grid are not undone.
        /// </summary>
        private void radButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The message is shown in the owner's language with the owner as parent. The Close that
        /// follows runs the same FormClosing save as every other close path.
        /// </summary>
        public void ConfirmMessage(string message)
        {
            // The message box is modal, so the dialog closes only after the user dismisses it.
            Message messageObj = new Message(clientForm, "", message,false, clientForm.language, MessageTypes.Information);
            messageObj.ShowDialog();
            Close();
        }
        /// <summary>
        /// MouseMove fires on the form only while the pointer is over its own surface and not over
        /// a child control. Time spent over the tree or the editors does not reset the counter
        /// here.
        /// </summary>
        private void ChangePasswordForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse movement over the dialog counts as activity. Resetting the counter keeps the
            // owner's idle timeout from running while the user works here.
            clientForm.SessionExpiredCounter = 0;
        }
        /// <summary>
        /// Width and Height are the form's, not panelUp's, so the rounded region always covers the
        /// whole window.
        /// </summary>
        private void panelUp_Resize(object sender, EventArgs e)
        {
            // A window region is fixed to the size it was built for, so it is rebuilt from the
            // current Width and Height. The last two arguments give a 20 by 20 corner ellipse.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, Width, Height, 20, 20);
            this.Region = System.Drawing.Region.FromHrgn(hRgn);
            // The handle is released once Region has been built from it, so each resize does not
            // keep a GDI region handle alive.
            DeleteObject(hRgn);
        }
        /// <summary>
        /// Runs once when the dialog is first shown. The steps must stay in this order: region,
        /// restored settings, size combo, selection of Grid, then the column nodes. The column
        /// nodes come last, so adding them does not change the selected node or raise AfterSelect
        /// again.
        /// </summary>
        private void ChangePasswordForm_Load(object sender, EventArgs e)
        {
          
                // The region is built after InitializeComponent has set ClientSize, so it matches
                // the final 439 by 252 client area.
                this.Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 20, 20));
            // Saved form settings are restored before the tree and editors are filled.
            ClientForm.style.DeSerialisation(this);
            // The combo must be filled before the node is selected below. Setting SelectedNode
            // raises AfterSelect, which runs LoadOtherStyle, and that searches the combo items for
            // the current size. With an empty combo the size would never be shown.
            FillFontSizeCombo();
            // The node is expanded so its four child items show without a click.
            treeViewGridItems.Nodes[0].Expand();
            // Nodes[0] is "Grid", so the editors open showing the grid-level appearance.
            treeViewGridItems.SelectedNode = treeViewGridItems.Nodes[0];
            // Band 0 is read, so only top-level columns get nodes. Child bands are not offered.
            GetGridColumnsName(grid);
        }

        /// <summary>
        /// Close runs the FormClosing handler, which saves the layout.
        /// </summary>
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            // The pressed image is set before Close, but the form is gone right after, so the
            // image shows only if closing is delayed.
            pictureBoxClose.Image = ClientWindowsApplication.Properties.Resources.Close_dowm;
            Close();
        }

        /// <summary>
        /// Together with MouseLeave, this gives the close picture a hover look by swapping between
        /// the two resource images.
        /// </summary>
        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxClose.Image = ClientWindowsApplication.Properties.Resources.Close_dowm;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal close image when the pointer leaves.
            pictureBoxClose.Image = ClientWindowsApplication.Properties.Resources.Close_Normal;
        }

        /// <summary>
        /// InitializeComponent wires this handler to both panelUp and labelTitle, so the title text
        /// also works as a drag handle. Only the left button starts a drag.
        /// </summary>
        private void panelUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The control holds mouse capture after MouseDown. Capture must be released before
                // the message below, or Windows does not start the move.
                ReleaseCapture();
                // This makes Windows treat the press as a press on a title bar, which lets the
                // borderless form be dragged by its top panel or title label.
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);

            }
        }

        private void ChangePasswordForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        
        }

        /// <summary>
        /// No Cancel is set, so this handler never stops the close. It only persists state.
        /// </summary>
        private void ChangePasswordForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form's own settings are saved first. This runs on every close path, including
            // the close picture, the Close button, Escape through CancelButton, and
            // ConfirmMessage.
            ClientForm.style.Serialisation(this);
            // The folder is built from the owner's FolderPath. No separator is checked, so
            // FolderPath must not end in a backslash to avoid a doubled one.
            string folder = "";
            // Only the exact string "Arabic" selects the Arabic folder. Any other language value
            // writes to the English folder.
            if (clientForm.language == "Arabic")
                folder = clientForm.FolderPath + @"\Arabic";
            else
             folder = clientForm.FolderPath + @"\English";

            // Any failure to write the layout is swallowed, so the dialog still closes. Unsaved
            // changes stay only on the live grid.
            try
            {
               
                // The path has the form FolderPath + \English\ + FileName. The same grid therefore
                // keeps separate layouts per language.
                grid.DisplayLayout.SaveAsXml(folder+"\\"+FileName);
            }
            catch
            { }
        }

        /// <summary>
        /// This also fires for the selection made in the Load handler, so the editors are filled
        /// before the user clicks anything.
        /// </summary>
        private void treeViewGridItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // ProperityName must be set before LoadOtherStyle. SaveProperites and ResetOtherStyle
            // branch on it, and it stays null until the first node is selected.
            ProperityName = e.Node.Text;
            // LoadOtherStyle assigns ProperityName again from the same text, so both stay in step.
            LoadOtherStyle(e.Node.Text);
        }

        /// <summary>
        /// Only the item named by ProperityName is updated. Changes to other items need their own
        /// node selection and Save.
        /// </summary>
        private void radButtonSave_Click(object sender, EventArgs e)
        {
            // This applies the editors to the grid in memory. Nothing reaches disk until the
            // dialog closes.
            SaveProperites();
        }

        /// <summary>
        /// Copies the five editors into a ColumnStyle and writes that snapshot into the grid
        /// appearance chosen by ProperityName. Everything happens in memory. A font size of "8",
        /// for example, becomes 8f and goes to SizeInPoints. This is public, so a caller outside
        /// the dialog gets the same behavior, as long as a node has been selected and the combo has
        /// a selected item.
        /// </summary>
        public void SaveProperites()
        {
            // ColumnStyle serves here only as a holder for the editor values, so each case reads
            // the same snapshot.
            ColumnStyle columnStyle = new ColumnStyle();
            columnStyle.FontColor = ultraColorPickerFontColor.Color;
            columnStyle.BackGroundColor = ultraColorPickerBackColor.Color;
            columnStyle.ColumnFontBold = checkBoxColumnBold.Checked;
            // The parse relies on the combo items being whole-number text. If no item is selected,
            // SelectedItem is null and the cast and Text access fail.
            columnStyle.ColumnFontSize = float.Parse(((Telerik.WinControls.UI.RadComboBoxItem)radComboBoxColumnFontSize.SelectedItem).Text);
            // "Default" stands for leaving the font name unchanged. The named-item branches below
            // skip the name when they see it.
            if (ultraFontNameEditorColumnFont.Text != "Default")
            columnStyle.ColumnFontName = ((object)this.ultraFontNameEditorColumnFont.SelectedItem.DataValue).ToString();
            else
                columnStyle.ColumnFontName = "Default";
            // The switch key is the text of the selected node. Column and column-header nodes
            // carry captions, so they fall through to default.
            switch (ProperityName)
            {
                // Editing "Grid" fans out to the header, active-row and both row appearances, so
                // one save restyles them all. Header bold is not touched here.
                case "Grid":
                    // grid
                    grid.DisplayLayout.Appearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;
                    grid.DisplayLayout.Appearance.ForeColor = columnStyle.FontColor;

                    // header column
                    grid.DisplayLayout.Override.HeaderAppearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;
                    grid.DisplayLayout.Override.HeaderAppearance.BackColor = columnStyle.BackGroundColor;
                    grid.DisplayLayout.Override.HeaderAppearance.ForeColor = columnStyle.FontColor;
                    grid.DisplayLayout.Override.ActiveRowAppearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;

                    // even rows
                    grid.DisplayLayout.Override.RowAlternateAppearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;
                    grid.DisplayLayout.Override.RowAlternateAppearance.BackColor = columnStyle.BackGroundColor;
                    grid.DisplayLayout.Override.RowAlternateAppearance.ForeColor = columnStyle.FontColor;
                    // odd rows
                    grid.DisplayLayout.Override.RowAppearance.BackColor = columnStyle.BackGroundColor;
                    grid.DisplayLayout.Override.RowAppearance.ForeColor = columnStyle.FontColor;
                    grid.DisplayLayout.Override.RowAppearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;

                    // The font name reaches the header, active row, even rows and odd rows, but
                    // not DisplayLayout.Appearance.
                    if (columnStyle.ColumnFontName != "Default")
                    {
                        grid.DisplayLayout.Override.HeaderAppearance.FontData.Name = columnStyle.ColumnFontName;
                        grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Name = columnStyle.ColumnFontName;
                        grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Name = columnStyle.ColumnFontName;
                        grid.DisplayLayout.Override.RowAppearance.FontData.Name = columnStyle.ColumnFontName;
                    }
                    // The bold choice covers the grid-level, active-row and both row appearances.
                    // HeaderAppearance is left out.
                    if (columnStyle.ColumnFontBold)
                    {

                        grid.DisplayLayout.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        grid.DisplayLayout.Override.RowAppearance.FontData.Bold =Infragistics.Win.DefaultableBoolean.True;
                    }
                    else
                    {
                        grid.DisplayLayout.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                        grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                        grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                        grid.DisplayLayout.Override.RowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                    }
                    break;
                // The Header case writes size, both colors and bold. The font name in the editor
                // is not applied to the header.
                case "Header":

                    grid.DisplayLayout.Override.HeaderAppearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;
                    grid.DisplayLayout.Override.HeaderAppearance.BackColor = columnStyle.BackGroundColor;
                    grid.DisplayLayout.Override.HeaderAppearance.ForeColor = columnStyle.FontColor;
                    if (columnStyle.ColumnFontBold)
                    {
                        grid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    }
                    else
                    {
                        grid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                    }
                    break;
                // ActiveRowAppearance is the look of the row that currently has focus in the grid.
                case "HighLight Row":
                    if (columnStyle.ColumnFontName != "Default")
                    {

                        grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Name = columnStyle.ColumnFontName;
                    }
                    grid.DisplayLayout.Override.ActiveRowAppearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;
                    grid.DisplayLayout.Override.ActiveRowAppearance.BackColor = columnStyle.BackGroundColor;
                    grid.DisplayLayout.Override.ActiveRowAppearance.ForeColor = columnStyle.FontColor;
                    if (columnStyle.ColumnFontBold)
                    {
                        grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    }
                    else
                    {
                        grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                    }
                    break;
                // "Even Rows" maps to RowAlternateAppearance, which the grid draws on alternating
                // rows over the base row look.
                case "Even Rows":
                    if (columnStyle.ColumnFontName != "Default")
                    {
                        grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Name = columnStyle.ColumnFontName;
                    }
                    grid.DisplayLayout.Override.RowAlternateAppearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;
                    grid.DisplayLayout.Override.RowAlternateAppearance.BackColor = columnStyle.BackGroundColor;
                    grid.DisplayLayout.Override.RowAlternateAppearance.ForeColor = columnStyle.FontColor;
                    if (columnStyle.ColumnFontBold)
                    {
                        grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    }
                    else
                    {
                        grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                    }
                    break;
                // "Odd Rows" maps to RowAppearance, the base look for all rows. On alternating
                // rows, RowAlternateAppearance takes over.
                case "Odd Rows":
                    if (columnStyle.ColumnFontName != "Default")
                    {
                        grid.DisplayLayout.Override.RowAppearance.FontData.Name = columnStyle.ColumnFontName;
                    }
                    grid.DisplayLayout.Override.RowAppearance.BackColor = columnStyle.BackGroundColor;
                    grid.DisplayLayout.Override.RowAppearance.ForeColor = columnStyle.FontColor;
                    grid.DisplayLayout.Override.RowAppearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;
                    if (columnStyle.ColumnFontBold)
                    {
                        grid.DisplayLayout.Override.RowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    }
                    else
                    {
                        grid.DisplayLayout.Override.RowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                    }
                    break;
                // Reached for column nodes, header nodes, the two bare roots, and a null
                // ProperityName.
                default:
                    // The check on Parent is needed because the "Columns" and "Columns Header"
                    // roots have no parent. Selecting either root falls through here and changes
                    // nothing.
                    if (treeViewGridItems.SelectedNode.Parent != null &&
                        treeViewGridItems.SelectedNode.Parent.Text == "Columns")
                    {
                        // The tree node's Index is used as the column index. This holds only
                        // because GetGridColumnsName adds one child per column of band 0, in
                        // column order, and nothing else is added under these roots.
                        grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.BackColor = columnStyle.BackGroundColor;
                        // Bold is always written explicitly as True or False. Once saved, the
                        // column no longer inherits bold from the row appearances.
                        if (columnStyle.ColumnFontBold)
                        {
                            grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        }
                        else
                        {
                            grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                        }
                        if (columnStyle.ColumnFontName != "Default")
                        grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.FontData.Name = columnStyle.ColumnFontName;
                        grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;
                        grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.ForeColor = columnStyle.FontColor;
                    }
                    else if (treeViewGridItems.SelectedNode.Parent != null &&
                        treeViewGridItems.SelectedNode.Parent.Text == "Columns Header")
                    {

                        // Header.Appearance is the column's own header look. It overrides the
                        // shared HeaderAppearance for this column only.
                        grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.BackColor = columnStyle.BackGroundColor;
                        if (columnStyle.ColumnFontBold)
                        {
                            grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        }
                        else
                        {
                            grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                        }
                        if (columnStyle.ColumnFontName != "Default")
                        grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.FontData.Name = columnStyle.ColumnFontName;
                        grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.FontData.SizeInPoints = columnStyle.ColumnFontSize;
                        grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.ForeColor = columnStyle.FontColor;
                    }
                    break;
            }
           
        }
      
        /// <summary>
        /// Reads the appearance named by itemName into a ColumnStyle, then pushes it into the five
        /// editors. The default branch ignores itemName and uses treeViewGridItems.SelectedNode, so
        /// the node must already be selected. For columns the index is SelectedNode.Index. The
        /// second column node, for example, reads Bands[0].Columns[1].
        /// </summary>
        public void LoadOtherStyle(string itemName)
        {
            string text = itemName;
            // The font text is cleared first, so a name from the previous item does not linger
            // while the new one is loaded.
            ultraFontNameEditorColumnFont.Text = "";
            ColumnStyle column = new ColumnStyle();
            // The keys must match the node texts set in InitializeComponent exactly, including
            // case and spaces, such as "HighLight Row".
            switch (text)
            {
                // For Grid the editors show DisplayLayout.Appearance. SaveProperites writes only
                // size, fore color and bold back to it.
                case "Grid":
                    column.ColumnFontName = grid.DisplayLayout.Appearance.FontData.Name;
                    column.ColumnFontSize = grid.DisplayLayout.Appearance.FontData.SizeInPoints;
                    column.BackGroundColor = grid.DisplayLayout.Appearance.BackColor;
                    column.FontColor = grid.DisplayLayout.Appearance.ForeColor;
                    // DefaultableBoolean.Default and False both read as not bold. Only an explicit
                    // True checks the box.
                    if (grid.DisplayLayout.Appearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.True)
                        column.ColumnFontBold = true;
                    else
                        column.ColumnFontBold = false;
                    break;
                case "Header":            
                    column.ColumnFontName = grid.DisplayLayout.Override.HeaderAppearance.FontData.Name;
                    column.ColumnFontSize = grid.DisplayLayout.Override.HeaderAppearance.FontData.SizeInPoints;
                    column.BackGroundColor = grid.DisplayLayout.Override.HeaderAppearance.BackColor;
                    column.FontColor = grid.DisplayLayout.Override.HeaderAppearance.ForeColor;
                    column.BackGroundColor = grid.DisplayLayout.Override.HeaderAppearance.BackColor;
                    if (grid.DisplayLayout.Override.HeaderAppearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.True)
                        column.ColumnFontBold = true;
                    else
                        column.ColumnFontBold = false;
                    break;
                case "HighLight Row":
                    column.ColumnFontName = grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Name;
                    column.ColumnFontSize = grid.DisplayLayout.Override.ActiveRowAppearance.FontData.SizeInPoints;
                    column.BackGroundColor = grid.DisplayLayout.Override.ActiveRowAppearance.BackColor;
                    column.FontColor = grid.DisplayLayout.Override.ActiveRowAppearance.ForeColor;
                    column.BackGroundColor = grid.DisplayLayout.Override.ActiveRowAppearance.BackColor;
                    if (grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.True)
                        column.ColumnFontBold = true;
                    else
                        column.ColumnFontBold = false;
                    break;
                case "Even Rows":
                    column.ColumnFontName = grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Name;
                    column.ColumnFontSize = grid.DisplayLayout.Override.RowAlternateAppearance.FontData.SizeInPoints;
                    column.BackGroundColor = grid.DisplayLayout.Override.RowAlternateAppearance.BackColor;
                    column.FontColor = grid.DisplayLayout.Override.RowAlternateAppearance.ForeColor;
                    column.BackGroundColor = grid.DisplayLayout.Override.RowAlternateAppearance.BackColor;
                    if (grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.True)
                        column.ColumnFontBold = true;
                    else
                        column.ColumnFontBold = false;
                    break;
                // No font name is read for Odd Rows. The name editor then shows "Default" if
                // ColumnStyle's initial name is null or empty.
                case "Odd Rows":
                    column.ColumnFontSize = grid.DisplayLayout.Override.RowAppearance.FontData.SizeInPoints;
                    column.BackGroundColor = grid.DisplayLayout.Override.RowAppearance.BackColor;
                    column.FontColor = grid.DisplayLayout.Override.RowAppearance.ForeColor;
                    column.BackGroundColor = grid.DisplayLayout.Override.RowAppearance.BackColor;
                    if (grid.DisplayLayout.Override.RowAppearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.True)
                        column.ColumnFontBold = true;
                    else
                        column.ColumnFontBold = false;
                    break;
                default:
                    // The Parent check keeps the two bare roots out. For those roots, ColumnStyle
                    // keeps its initial values and those reach the editors.
                    if (treeViewGridItems.SelectedNode.Parent != null &&
                        treeViewGridItems.SelectedNode.Parent.Text == "Columns")
                    {
                        column.BackGroundColor = grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.BackColor;
                        if (grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.True)
                        {
                            column.ColumnFontBold = true;
                        }
                        else
                        {
                            column.ColumnFontBold = false;
                        }
                        column.ColumnFontName = grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.FontData.Name;
                        column.ColumnFontSize = grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.FontData.SizeInPoints;
                        column.FontColor = grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.ForeColor;

                    }
                    else if (treeViewGridItems.SelectedNode.Parent != null &&
                        treeViewGridItems.SelectedNode.Parent.Text == "Columns Header")
                    {
                        column.BackGroundColor = grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.BackColor;
                        if (grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.True)
                        {
                            column.ColumnFontBold = true;
                        }
                        else
                        {
                            column.ColumnFontBold = false;
                        }
                        column.ColumnFontName = grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.FontData.Name;
                        column.ColumnFontSize = grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.FontData.SizeInPoints;
                        column.FontColor = grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.ForeColor;

                    }
                    break;
            }
           
            // Sets the key for a later Save or Reset. That also holds when a caller invokes this
            // method directly without a node click.
            ProperityName = text;
            // An appearance with no font name shows "Default". Saving that unchanged keeps the
            // name unset, because every save branch skips "Default".
            if (string.IsNullOrEmpty(column.ColumnFontName))
            ultraFontNameEditorColumnFont.Text = "Default";
            else
                ultraFontNameEditorColumnFont.Text = column.ColumnFontName;
            // Compares against float.ToString, which follows the current culture. For whole sizes
            // the text has no decimal separator, so it matches the items.
            for (int i = 0; i < radComboBoxColumnFontSize.Items.Count; i++)
            {
                // The size is matched by text. An 8f size gives "8" and selects the "8" item. A
                // size of 8.25 or 20 matches nothing, and the combo keeps its previous selection.
                if (radComboBoxColumnFontSize.Items[i].Text == column.ColumnFontSize.ToString())
                {
                    radComboBoxColumnFontSize.SelectedIndex = i;
                    break;
                }
            }
            // The picker colors come straight from the appearance, including any color the
            // appearance has not set.
            ultraColorPickerBackColor.Color = column.BackGroundColor;
            ultraColorPickerFontColor.Color = column.FontColor;
            // Only an explicit True in the appearance checks the box. Default and False both leave
            // it unchecked, so the next Save writes False.
            checkBoxColumnBold.Checked = column.ColumnFontBold;
            
        }
        /// <summary>
        /// Called once, from the Load handler. A second call would append another 13 items after
        /// the first set.
        /// </summary>
        private void FillFontSizeCombo()
        {
            // The range 6 to 18 is inclusive, giving 13 items. Only whole sizes are offered.
            for (int i = 6; i <= 18; i++)
            {
                // Each item's text is the plain integer, such as "12". SaveProperites parses that
                // text and LoadOtherStyle matches against it.
                Telerik.WinControls.UI.RadComboBoxItem comboItem = new Telerik.WinControls.UI.RadComboBoxItem(i.ToString());
                radComboBoxColumnFontSize.Items.Add(comboItem);
            }
            // Index 2 of the items 6..18 is "8", the same point size ResetOtherStyle uses as the
            // default.
            radComboBoxColumnFontSize.SelectedIndex = 2;
        }
        /// <summary>
        /// Writes fixed defaults into the appearance named by ProperityName. The editors are not
        /// refreshed afterward, so they keep showing the old values until the node is selected
        /// again. A Save before that writes the old values back.
        /// </summary>
        private void ResetOtherStyle()
        {
            switch (ProperityName)
            {
                case "Grid":
                    // The reset values are fixed: Verdana, 8 points, and the palette below. Bold
                    // is reset only for the header, so row and active-row bold keep their last
                    // value.
                    grid.DisplayLayout.Appearance.BackColor = Color.FromArgb(211, 223, 238);
                    grid.DisplayLayout.Appearance.FontData.Name = "Verdana";
                    grid.DisplayLayout.Appearance.FontData.SizeInPoints = 8;
                    grid.DisplayLayout.Appearance.ForeColor = Color.Black;

                    //1  header column  
                    grid.DisplayLayout.Override.HeaderAppearance.FontData.Name = "Verdana";
                    grid.DisplayLayout.Override.HeaderAppearance.FontData.SizeInPoints = 8;
                    grid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.FromArgb(211, 223, 238);
                    grid.DisplayLayout.Override.HeaderAppearance.ForeColor = Color.FromArgb(58, 87, 124);
                    grid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

                    // 2 highlight row
                    grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Name = "Verdana";
                    grid.DisplayLayout.Override.ActiveRowAppearance.FontData.SizeInPoints = 8;
                    grid.DisplayLayout.Override.ActiveRowAppearance.BackColor = Color.FromArgb(58, 87, 124);
                    grid.DisplayLayout.Override.ActiveRowAppearance.ForeColor = Color.White;

                    // 3 odd row
                    grid.DisplayLayout.Override.RowAppearance.BackColor = Color.FromArgb(211, 223, 238);
                    grid.DisplayLayout.Override.RowAppearance.ForeColor = Color.Black;
                    grid.DisplayLayout.Override.RowAppearance.FontData.Name = "Verdana";
                    grid.DisplayLayout.Override.RowAppearance.FontData.SizeInPoints = 8;

                    //5 even row
                    grid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(211, 223, 238);
                    grid.DisplayLayout.Override.RowAlternateAppearance.ForeColor = Color.Black;
                    grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Name = "Verdana";
                    grid.DisplayLayout.Override.RowAlternateAppearance.FontData.SizeInPoints = 8;

                    break;
                // Unlike the row cases, the header reset also forces bold on.
                case "Header":
                    grid.DisplayLayout.Override.HeaderAppearance.FontData.Name = "Verdana";
                    grid.DisplayLayout.Override.HeaderAppearance.FontData.SizeInPoints = 8;
                    grid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.FromArgb(211, 223, 238);
                    grid.DisplayLayout.Override.HeaderAppearance.ForeColor = Color.FromArgb(58, 87, 124);
                    grid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    break;
                // The active-row reset sets font, size and colors only. Bold keeps whatever was
                // saved last.
                case "HighLight Row":
                    grid.DisplayLayout.Override.ActiveRowAppearance.FontData.Name = "Verdana";
                    grid.DisplayLayout.Override.ActiveRowAppearance.FontData.SizeInPoints = 8;
                    grid.DisplayLayout.Override.ActiveRowAppearance.BackColor = Color.FromArgb(58, 87, 124);
                    grid.DisplayLayout.Override.ActiveRowAppearance.ForeColor = Color.White;
                    break;
                // Even Rows and Odd Rows get the same light background. After a reset the two row
                // kinds look the same.
                case "Even Rows":
                    grid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(211, 223, 238);
                    grid.DisplayLayout.Override.RowAlternateAppearance.ForeColor = Color.Black;
                    grid.DisplayLayout.Override.RowAlternateAppearance.FontData.Name = "Verdana";
                    grid.DisplayLayout.Override.RowAlternateAppearance.FontData.SizeInPoints = 8;
                    break;
                case "Odd Rows":
                    grid.DisplayLayout.Override.RowAppearance.BackColor = Color.FromArgb(211, 223, 238);
                    grid.DisplayLayout.Override.RowAppearance.ForeColor = Color.Black;
                    grid.DisplayLayout.Override.RowAppearance.FontData.Name = "Verdana";
                    grid.DisplayLayout.Override.RowAppearance.FontData.SizeInPoints = 8;
                    break;
                // The two bare roots fall through both checks, so resetting them does nothing.
                default:
                    if (treeViewGridItems.SelectedNode.Parent!=null&&
                        treeViewGridItems.SelectedNode.Parent.Text == "Columns")
                    {
                        // Reset clears the column's own cell appearance, so its cells fall back to
                        // the band- and layout-level appearances.
                        grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].CellAppearance.Reset();
                    }
                    else if (treeViewGridItems.SelectedNode.Parent != null &&
                        treeViewGridItems.SelectedNode.Parent.Text == "Columns Header")
                    {
                      // The header appearance is cleared the same way, so this column's header
                      // again follows the shared HeaderAppearance.
                      grid.DisplayLayout.Bands[0].Columns[treeViewGridItems.SelectedNode.Index].Header.Appearance.Reset();
                    }
                    break;
            }
        }
        /// <summary>
        /// The reset applies to the grid at once. It needs no Save, and it is written to disk when
        /// the dialog closes.
        /// </summary>
        private void radButtonReset_Click(object sender, EventArgs e)
        {
            ResetOtherStyle();
        }
        /// <summary>
        /// The parameter hides the grid field. The Load handler passes that same field. A band 0
        /// with no columns leaves both roots empty. A second call would append another set of nodes
        /// whose indexes run past the column count.
        /// </summary>
        void  GetGridColumnsName(UltraGrid grid)
        {
            for (int i = 0; i < grid.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Nodes[1] is "Columns" and Nodes[2] is "Columns Header", following the AddRange
                // order in InitializeComponent. Reordering the root nodes would send column
                // children to the wrong root. Header children get a " - Header" suffix, so their
                // text differs from the plain caption.
                treeViewGridItems.Nodes[1].Nodes.Add(grid.DisplayLayout.Bands[0].Columns[i].Header.Caption.ToString());
                // The " - Header" node sits at the same Index as its plain twin, so both map to
                // the same band-0 column.
                treeViewGridItems.Nodes[2].Nodes.Add(grid.DisplayLayout.Bands[0].Columns[i].Header.Caption.ToString() + " - Header");
            }
        }

        /// <summary>
        /// Releases the designer container if one was created, then lets the base Form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container holds only components that need disposal. Controls are
            // disposed through the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. FormBorderStyle None is why the dialog draws its own edge panels,
        /// uses a rounded region and drags by the top panel. CancelButton makes Escape close the
        /// dialog through radButtonCancel. The node Text values set here are the strings the
        /// switches compare. The node Name values are not read by this class. The bold box starts
        /// checked, but LoadOtherStyle overwrites it in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Header");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("HighLight Row");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Even Rows");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Odd Rows");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Grid", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Columns");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Columns Header");
            this.LabelOld = new System.Windows.Forms.Label();
            this.LabelConfirm = new System.Windows.Forms.Label();
            this.labelNew = new System.Windows.Forms.Label();
            this.radButtonSave = new Telerik.WinControls.UI.RadButton();
            this.radButtonCancel = new Telerik.WinControls.UI.RadButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radButtonReset = new Telerik.WinControls.UI.RadButton();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelDown = new System.Windows.Forms.Panel();
            this.panelUp = new System.Windows.Forms.Panel();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.treeViewGridItems = new System.Windows.Forms.TreeView();
            this.panelColors = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radComboBoxColumnFontSize = new Telerik.WinControls.UI.RadComboBox();
            this.checkBoxColumnBold = new System.Windows.Forms.CheckBox();
            this.ultraFontNameEditorColumnFont = new Infragistics.Win.UltraWinEditors.UltraFontNameEditor();
            this.ultraColorPickerBackColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerFontColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonReset)).BeginInit();
            this.panelUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.panelColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxColumnFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFontNameEditorColumnFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerFontColor)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelOld
            // 
            this.LabelOld.AutoSize = true;
            this.LabelOld.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LabelOld.ForeColor = System.Drawing.Color.Red;
            this.LabelOld.Location = new System.Drawing.Point(357, 38);
            this.LabelOld.Name = "LabelOld";
            this.LabelOld.Size = new System.Drawing.Size(0, 17);
            this.LabelOld.TabIndex = 8;
            // 
            // LabelConfirm
            // 
            this.LabelConfirm.AutoSize = true;
            this.LabelConfirm.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.LabelConfirm.ForeColor = System.Drawing.Color.Red;
            this.LabelConfirm.Location = new System.Drawing.Point(357, 98);
            this.LabelConfirm.Name = "LabelConfirm";
            this.LabelConfirm.Size = new System.Drawing.Size(0, 17);
            this.LabelConfirm.TabIndex = 9;
            // 
            // labelNew
            // 
            this.labelNew.AutoSize = true;
            this.labelNew.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelNew.ForeColor = System.Drawing.Color.Red;
            this.labelNew.Location = new System.Drawing.Point(357, 74);
            this.labelNew.Name = "labelNew";
            this.labelNew.Size = new System.Drawing.Size(0, 17);
            this.labelNew.TabIndex = 10;
            // 
            // radButtonSave
            // 
            this.radButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radButtonSave.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButtonSave.ForeColor = System.Drawing.Color.White;
            this.radButtonSave.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonSave.Location = new System.Drawing.Point(182, 121);
            this.radButtonSave.Name = "radButtonSave";
            this.radButtonSave.RootElement.ForeColor = System.Drawing.Color.White;
            this.radButtonSave.Size = new System.Drawing.Size(68, 23);
            this.radButtonSave.TabIndex = 0;
            this.radButtonSave.Text = "Save";
            this.radButtonSave.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonSave.Click += new System.EventHandler(this.radButtonSave_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonSave.GetChildAt(0))).Text = "Save";
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonSave.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonSave.GetChildAt(0))).TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonSave.GetChildAt(0))).IsDefault = false;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonSave.GetChildAt(0))).DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonSave.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonSave.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonSave.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonSave.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonSave.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonSave.GetChildAt(0).GetChildAt(1).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonSave.GetChildAt(0).GetChildAt(1).GetChildAt(1))).Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            // 
            // radButtonCancel
            // 
            this.radButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.radButtonCancel.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButtonCancel.ForeColor = System.Drawing.Color.White;
            this.radButtonCancel.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonCancel.Location = new System.Drawing.Point(340, 3);
            this.radButtonCancel.Name = "radButtonCancel";
            this.radButtonCancel.RootElement.ForeColor = System.Drawing.Color.White;
            this.radButtonCancel.Size = new System.Drawing.Size(68, 23);
            this.radButtonCancel.TabIndex = 1;
            this.radButtonCancel.Text = "Close";
            this.radButtonCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonCancel.Click += new System.EventHandler(this.radButtonCancel_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonCancel.GetChildAt(0))).Text = "Close";
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonCancel.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonCancel.GetChildAt(0))).TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonCancel.GetChildAt(0))).DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonCancel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(1).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonCancel.GetChildAt(0).GetChildAt(1).GetChildAt(1))).Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ClientWindowsApplication.Properties.Resources.footer_bg1;
            this.panel1.Controls.Add(this.radButtonReset);
            this.panel1.Controls.Add(this.radButtonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(7, 215);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(425, 30);
            this.panel1.TabIndex = 3;
            // 
            // radButtonReset
            // 
            this.radButtonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radButtonReset.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonReset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButtonReset.ForeColor = System.Drawing.Color.White;
            this.radButtonReset.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonReset.Location = new System.Drawing.Point(6, 3);
            this.radButtonReset.Name = "radButtonReset";
            this.radButtonReset.RootElement.ForeColor = System.Drawing.Color.White;
            this.radButtonReset.Size = new System.Drawing.Size(145, 23);
            this.radButtonReset.TabIndex = 2;
            this.radButtonReset.Text = "Reset Properities";
            this.radButtonReset.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonReset.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.radButtonReset.Click += new System.EventHandler(this.radButtonReset_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonReset.GetChildAt(0))).Text = "Reset Properities";
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonReset.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonReset.GetChildAt(0))).TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonReset.GetChildAt(0))).IsDefault = false;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonReset.GetChildAt(0))).DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            ((Telerik.WinControls.UI.RadButtonElement)(this.radButtonReset.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonReset.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonReset.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonReset.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(168, 198, 255);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButtonReset.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(92, 128, 176);
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonReset.GetChildAt(0).GetChildAt(1).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.TextPrimitive)(this.radButtonReset.GetChildAt(0).GetChildAt(1).GetChildAt(1))).Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelLeft.BackgroundImage = ClientWindowsApplication.Properties.Resources.blue_left;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 25);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(7, 220);
            this.panelLeft.TabIndex = 96;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelRight.BackgroundImage = ClientWindowsApplication.Properties.Resources.blue_right;
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(432, 25);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(7, 220);
            this.panelRight.TabIndex = 98;
            // 
            // panelDown
            // 
            this.panelDown.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.panelDown.BackgroundImage = ClientWindowsApplication.Properties.Resources.BottomsdieBars;
            this.panelDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDown.Location = new System.Drawing.Point(0, 245);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new System.Drawing.Size(439, 7);
            this.panelDown.TabIndex = 97;
            // 
            // panelUp
            // 
            this.panelUp.BackgroundImage = ClientWindowsApplication.Properties.Resources.TopBar;
            this.panelUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelUp.Controls.Add(this.pictureBoxClose);
            this.panelUp.Controls.Add(this.labelTitle);
            this.panelUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUp.Location = new System.Drawing.Point(0, 0);
            this.panelUp.Name = "panelUp";
            this.panelUp.Size = new System.Drawing.Size(439, 25);
            this.panelUp.TabIndex = 95;
            this.panelUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxClose.Image = ClientWindowsApplication.Properties.Resources.Close_Normal;
            this.pictureBoxClose.Location = new System.Drawing.Point(375, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(40, 20);
            this.pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxClose.TabIndex = 17;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.MouseLeave += new System.EventHandler(this.pictureBoxClose_MouseLeave);
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxClose.MouseEnter += new System.EventHandler(this.pictureBoxClose_MouseEnter);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(25, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(83, 17);
            this.labelTitle.TabIndex = 11;
            this.labelTitle.Text = "Grid Style";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
            // 
            // treeViewGridItems
            // 
            this.treeViewGridItems.Location = new System.Drawing.Point(13, 38);
            this.treeViewGridItems.Name = "treeViewGridItems";
            treeNode1.Name = "Header";
            treeNode1.Text = "Header";
            treeNode2.Name = "HighLight";
            treeNode2.Text = "HighLight Row";
            treeNode3.Name = "EvenRow";
            treeNode3.Text = "Even Rows";
            treeNode4.Name = "OddRow";
            treeNode4.Text = "Odd Rows";
            treeNode5.Name = "Grid";
            treeNode5.Text = "Grid";
            treeNode6.Name = "ColumnRoot";
            treeNode6.Text = "Columns";
            treeNode7.Name = "ColumnHeaderRoot";
            treeNode7.Text = "Columns Header";
            this.treeViewGridItems.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6,
            treeNode7});
            this.treeViewGridItems.Size = new System.Drawing.Size(145, 175);
            this.treeViewGridItems.TabIndex = 99;
            this.treeViewGridItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewGridItems_AfterSelect);
            // 
            // panelColors
            // 
            this.panelColors.BackColor = System.Drawing.Color.FromArgb(211, 223, 238);
            this.panelColors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelColors.Controls.Add(this.label4);
            this.panelColors.Controls.Add(this.radButtonSave);
            this.panelColors.Controls.Add(this.label3);
            this.panelColors.Controls.Add(this.label2);
            this.panelColors.Controls.Add(this.label1);
            this.panelColors.Controls.Add(this.radComboBoxColumnFontSize);
            this.panelColors.Controls.Add(this.checkBoxColumnBold);
            this.panelColors.Controls.Add(this.ultraFontNameEditorColumnFont);
            this.panelColors.Controls.Add(this.ultraColorPickerBackColor);
            this.panelColors.Controls.Add(this.ultraColorPickerFontColor);
            this.panelColors.Location = new System.Drawing.Point(164, 38);
            this.panelColors.Name = "panelColors";
            this.panelColors.Size = new System.Drawing.Size(262, 175);
            this.panelColors.TabIndex = 139;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 157;
            this.label4.Text = "Font Size:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 156;
            this.label3.Text = "Font Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 155;
            this.label2.Text = "BackGround Color:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 154;
            this.label1.Text = "Font Color:";
            // 
            // radComboBoxColumnFontSize
            // 
            this.radComboBoxColumnFontSize.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.radComboBoxColumnFontSize.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
            this.radComboBoxColumnFontSize.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBoxColumnFontSize.Location = new System.Drawing.Point(110, 84);
            this.radComboBoxColumnFontSize.MaxLength = 32767;
            this.radComboBoxColumnFontSize.Name = "radComboBoxColumnFontSize";
            this.radComboBoxColumnFontSize.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.radComboBoxColumnFontSize.Size = new System.Drawing.Size(79, 19);
            this.radComboBoxColumnFontSize.TabIndex = 147;
            // 
            // checkBoxColumnBold
            // 
            this.checkBoxColumnBold.AutoSize = true;
            this.checkBoxColumnBold.Checked = true;
            this.checkBoxColumnBold.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxColumnBold.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxColumnBold.Location = new System.Drawing.Point(110, 106);
            this.checkBoxColumnBold.Name = "checkBoxColumnBold";
            this.checkBoxColumnBold.Size = new System.Drawing.Size(49, 18);
            this.checkBoxColumnBold.TabIndex = 146;
            this.checkBoxColumnBold.Text = "Bold";
            this.checkBoxColumnBold.UseVisualStyleBackColor = true;
            // 
            // ultraFontNameEditorColumnFont
            // 
            this.ultraFontNameEditorColumnFont.AlwaysInEditMode = true;
            this.ultraFontNameEditorColumnFont.AutoComplete = true;
            this.ultraFontNameEditorColumnFont.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraFontNameEditorColumnFont.Location = new System.Drawing.Point(110, 59);
            this.ultraFontNameEditorColumnFont.Name = "ultraFontNameEditorColumnFont";
            this.ultraFontNameEditorColumnFont.Size = new System.Drawing.Size(144, 22);
            this.ultraFontNameEditorColumnFont.SyncWithCurrencyManager = false;
            this.ultraFontNameEditorColumnFont.TabIndex = 143;
            this.ultraFontNameEditorColumnFont.Text = "Default";
            // 
            // ultraColorPickerBackColor
            // 
            this.ultraColorPickerBackColor.DefaultColor = System.Drawing.Color.White;
            this.ultraColorPickerBackColor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraColorPickerBackColor.Location = new System.Drawing.Point(110, 34);
            this.ultraColorPickerBackColor.Name = "ultraColorPickerBackColor";
            this.ultraColorPickerBackColor.Size = new System.Drawing.Size(144, 22);
            this.ultraColorPickerBackColor.TabIndex = 139;
            this.ultraColorPickerBackColor.Text = "White";
            // 
            // ultraColorPickerFontColor
            // 
            this.ultraColorPickerFontColor.DefaultColor = System.Drawing.Color.Black;
            this.ultraColorPickerFontColor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraColorPickerFontColor.Location = new System.Drawing.Point(110, 9);
            this.ultraColorPickerFontColor.Name = "ultraColorPickerFontColor";
            this.ultraColorPickerFontColor.Size = new System.Drawing.Size(144, 22);
            this.ultraColorPickerFontColor.TabIndex = 138;
            this.ultraColorPickerFontColor.Text = "Black";
            // 
            // GridStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(168, 198, 255);
            this.CancelButton = this.radButtonCancel;
            this.ClientSize = new System.Drawing.Size(439, 252);
            this.Controls.Add(this.panelColors);
            this.Controls.Add(this.treeViewGridItems);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelDown);
            this.Controls.Add(this.panelUp);
            this.Controls.Add(this.labelNew);
            this.Controls.Add(this.LabelConfirm);
            this.Controls.Add(this.LabelOld);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(100, 0);
            this.Name = "GridStyle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChangePasswordForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangePasswordForm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChangePasswordForm_MouseMove);
            this.Load += new System.EventHandler(this.ChangePasswordForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonReset)).EndInit();
            this.panelUp.ResumeLayout(false);
            this.panelUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.panelColors.ResumeLayout(false);
            this.panelColors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radComboBoxColumnFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFontNameEditorColumnFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerFontColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
 

   
   
  
}

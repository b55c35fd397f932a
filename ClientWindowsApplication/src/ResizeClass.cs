/*
 * Lets a form be resized by dragging five edge panels. Pressing any panel snapshots the form's
 * size. Moving over the right, bottom or corner panel tracks a pending size from the screen
 * cursor, and releasing applies it. The top and left panels track nothing while moving; on release
 * they move that edge to the cursor and shrink the size by the same amount, so the opposite edge
 * stays where it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    class ResizeClass : Form
    {
        /// <summary>
        /// Pending width and height, kept between mouse down and mouse up and written to the form
        /// only on release.
        /// </summary>
        private int X, Y;
        private int LX, LY;
        /// <summary>
        /// Set by a press on any panel; the move handlers ignore the cursor unless it is true.
        /// </summary>
        private bool isMouseDown=false;
        private Form form;
        /// <summary>
        /// One MouseDown handler serves all five panels. The corner uses the right panel's MouseUp,
        /// which applies both the pending width and height.
        /// </summary>
        public ResizeClass(Form form,Panel pRight,Panel pDown,Panel pLeft,Panel pUp,Panel pCorner)
        {
            this.form = form;
            this.X = form.Width;
            this.Y = form.Height;
            this.LX = form.Location.X;
            this.LY = form.Location.Y;
            pRight.Cursor = Cursors.SizeWE;
            pLeft.Cursor=Cursors.SizeWE;
            pUp.Cursor = Cursors.SizeNS;
            pDown.Cursor = Cursors.SizeNS;
            pCorner.Cursor = Cursors.SizeNWSE;
            pRight.MouseDown += new MouseEventHandler(pRight_MouseDown);
            pDown.MouseDown += new MouseEventHandler(pRight_MouseDown);
            pLeft.MouseDown += new MouseEventHandler(pRight_MouseDown);
            pUp.MouseDown += new MouseEventHandler(pRight_MouseDown);
            pCorner.MouseDown += new MouseEventHandler(pRight_MouseDown);
            pRight.MouseUp+=new MouseEventHandler(pRight_MouseUp);
            pDown.MouseUp+=new MouseEventHandler(pRight_MouseUp);
            pCorner.MouseUp+=new MouseEventHandler(pRight_MouseUp);
            pUp.MouseUp+=new MouseEventHandler(pUp_MouseUp);
            pLeft.MouseUp += new MouseEventHandler(pLeft_MouseUp);
            pRight.MouseMove+=new MouseEventHandler(pRight_MouseMove);
            pDown.MouseMove+=new MouseEventHandler(pDown_MouseMove);
            pCorner.MouseMove += new MouseEventHandler(pCorner_MouseMove);
        }

        private void pCorner_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isMouseDown)
            {
                // Screen cursor minus the form's origin is the size that reaches the cursor, e.g.
                // cursor at 400 with the form's left at 100 gives a width of 300.
                this.X = Control.MousePosition.X - this.form.Location.X;
                this.Y = Control.MousePosition.Y - this.form.Location.Y;
            }

        }

        private void pDown_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isMouseDown)
            {
                this.Y = Control.MousePosition.Y - this.form.Location.Y;
            }
        }

        private void pRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isMouseDown)
            {
                this.X = Control.MousePosition.X - this.form.Location.X;
            }
        }

        private void pCorner_MouseUp(object sender, MouseEventArgs e)
        {
            this.isMouseDown = false;
            this.Width = X;
            this.Height =Y;
        }

        private void pRight_MouseUp(object sender, MouseEventArgs e)
        {
            this.isMouseDown = false;
            // Both dimensions are written, and the one this panel did not track still holds the
            // value saved at mouse down.
            this.form.Height = this.Y;
            this.form.Width = this.X;
        }


        private void pRight_MouseDown(object sender, MouseEventArgs e)
        {
            // Resets the pending size to the current size, so a panel that changes one dimension
            // leaves the other as it is on release.
            this.X = this.form.Width;
            this.Y = this.form.Height;
            this.isMouseDown = true;
        }

        private void pUp_MouseUp(object sender, MouseEventArgs e)
        {
            this.isMouseDown = false;
            int h = this.form.Location.Y;
            this.form.Location = new Point(this.form.Location.X, Control.MousePosition.Y);
            // h holds the old top, so moving the top down by some amount shrinks the height by
            // that amount and the bottom stays in place.
            this.form.Height = this.form.Height - (this.form.Location.Y - h);
        }

        private void pLeft_MouseUp(object sender, MouseEventArgs e)
        {
            this.isMouseDown = false;
            int w = this.form.Location.X;
            this.form.Location = new Point( Control.MousePosition.X ,this.form.Location.Y);
            // E.g. left at 100, width 300, cursor at 150 gives left 150 and width 250, so the
            // right edge stays at 400.
            this.form.Width = this.form.Width - (this.form.Location.X - w);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ResizeClass
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "ResizeClass";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ResizeClass_FormClosing);
            this.Load += new System.EventHandler(this.ResizeClass_Load);
            this.ResumeLayout(false);

        }

        private void ResizeClass_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes this form to the static style object on ClientForm to be saved while closing;
            // the Load handler below calls its counterpart to restore it.
            ClientForm.style.Serialisation(this);
        }

        private void ResizeClass_Load(object sender, EventArgs e)
        {
            ClientForm.style.DeSerialisation(this);
           
        }
    }
}

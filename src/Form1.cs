/*
 * A test window that fills a skinned list box with fifty cyan item controls and gives each one
 * mouse handlers. Selecting an item turns it blue, and deselecting it turns it back to cyan. A
 * separate routine starts a file-drop drag from the list box, but only while the left mouse button
 * is held down. While that drag runs, the list box's drag-query handler writes to the console.
 */
using DSkin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelsLib
{
    public partial class Form1 : DSkinForm
    {

        Rectangle _dragOriginBox = Rectangle.Empty;
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // This loop creates fifty items, labelled 0 through 49 in the order they are added.
            for (int i = 0; i < 50; i++)
            {
                // Each item is its own DirectUI control. Because of this, the selection handler
                // below can recolour items one by one.
                DSkin.DirectUI.DuiBaseControl btn = new DSkin.DirectUI.DuiBaseControl();
                btn.BackColor = Color.Cyan;
                btn.Margin = new Padding(2);
                btn.Text = i.ToString();
                btn.MouseDown += Btn_MouseDown;
                btn.MouseMove += Btn_MouseMove;
                btn.MouseUp += Btn_MouseUp;
                dSkinListBox1.Items.Add(btn);

            }
        }

        private void Btn_MouseDown(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
        }

        private void Btn_MouseUp(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
            Size dragSize = SystemInformation.DragSize;
        }

        private void Btn_MouseMove(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {

        }

        private void drag()
        {
            // Control.MouseButtons reads the live button state when the call happens. If the left
            // button is already released, nothing is dragged.
            if (MouseButtons == MouseButtons.Left)
            {
                String[] files = new String[1]
                {
                   @"C:\Users\Administrator\Desktop\1608050749_95525\file_img\1.png"
                };

                IDataObject data = new DataObject(DataFormats.FileDrop, files);
                data.SetData(DataFormats.FileDrop, files);
                // DoDragDrop does not return until the drop finishes or is cancelled. While it
                // waits, the list box's QueryContinueDrag and GiveFeedback events fire.
                dSkinListBox1.DoDragDrop(data, DragDropEffects.Copy);

            }
        }

        private void dSkinListBox1_ItemSelectedChanged(object sender, DSkin.DirectUI.DuiControlEventArgs e)
        {
            // The colours here must match the cyan set at load time. Otherwise a deselected item
            // would not return to its starting look.
            if (e.Control.IsSelected)
            {
                e.Control.BackColor = Color.Blue;
            }
            else
            {
                e.Control.BackColor = Color.Cyan;
            }
        }

        private void dSkinListBox1_ItemClick(object sender, DSkin.Controls.ItemClickEventArgs e)
        {
        }

        private void dSkinListBox1_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
        }

        private void dSkinListBox1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // QueryContinueDrag fires over and over during a drag, so one line is written for each
            // query.
            Console.WriteLine("ooooooooooo");
        }

    }
}

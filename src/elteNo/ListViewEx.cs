/*
 * Extends the WinForms ListView with column headers that sort on click and show an order marker,
 * and with one progress bar per row laid over a chosen column in Details view. Each row's bar is a
 * ProgressBarEx kept in embeddedControls with its column, dock and ListViewItem. ItemsAdd,
 * ItemsRemove and ItemsClear keep that list in step with Items; rows added to Items directly get a
 * bar only when ProgressBarVerify runs. On every WM_PAINT the bars are moved onto their cells,
 * using cell bounds from the header's display order read through SendMessage, and each bar takes
 * its value from its cell text. Colours come from the current Krypton global palette.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace elteNo
{
    public class ListViewEx : System.Windows.Forms.ListView
    {
        #region Variables

        /// <summary>
        /// These are Win32 ListView message numbers. GetColumnOrder sends LVM_GETCOLUMNORDERARRAY,
        /// and WndProc lays out the bars when it receives WM_PAINT.
        /// </summary>
        private const int LVM_FIRST = 0x1000;
        private const int LVM_GETCOLUMNORDERARRAY = LVM_FIRST + 0x3B;
        private const int WM_PAINT = 0xF;

        /// <summary>
        /// Both colours are read from the Krypton global palette when the control is constructed;
        /// ColorsReset reads the same two palette entries again.
        /// </summary>
        private Color backColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonListRibbon, PaletteState.Normal);
        private Color foreColor = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonCustom1, PaletteState.Normal);
        /// <summary>
        /// The same object is installed as ListViewItemSorter, so OnColumnClick only changes its
        /// column and order and then calls Sort, which re-orders the items with it.
        /// </summary>
        private ListViewExColumnSorter lvwColumnSorter;

        /// <summary>
        /// A struct, so foreach gives copies and a field changed on the loop variable is not
        /// stored. Row is the item index at add time and is not updated after a sort or a removal;
        /// GetEmbeddedControl and positioning go by Item, the row's present item.
        /// </summary>
        struct EmbeddedControl
        {
            public Control Control;
            public int Column;
            public int Row;
            public DockStyle Dock;
            public ListViewItem Item;
        }

        /// <summary>
        /// Holds one entry per embedded control. Lookups scan the whole list, so their cost grows
        /// with the number of rows.
        /// </summary>
        private List<EmbeddedControl> embeddedControls = new List<EmbeddedControl>();

        /// <summary>
        /// Names the column whose cell hosts each row's bar and whose text ShowProgress parses as
        /// the value. It starts at 0, and changing it later moves no existing bar.
        /// </summary>
        private int progressBarColumn;

        /// <summary>
        /// Starts false, so bars stay hidden even in Details view until this is set; the paint pass
        /// shows a bar only while this is true.
        /// </summary>
        private bool progressBarEnabled;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        public ListViewEx() 
        {
            InitializeComponent();

            BackColor = backColor;
            ForeColor = foreColor;

            // At construction Items and embeddedControls are both empty, so this call finds
            // nothing to hide and nothing to add.
            ProgressBarShow();

            // 创建一个排序对象, 然后把这个对象赋给 ListView 的 ListViewItemSorter 属性
            lvwColumnSorter = new ListViewExColumnSorter();
            this.ListViewItemSorter = lvwColumnSorter;
        }

        #endregion

        #region Auto Properties

        public override Color BackColor
        {
            get => backColor;
            set
            {
                backColor = value;
                base.BackColor = backColor;
            }
        }
        public override Color ForeColor
        {
            get => foreColor;
            set
            {
                foreColor = value;
                base.ForeColor = foreColor;
            }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public void Sort(ColumnClickEventArgs e)
        {
            // Runs the full header-click path, so the header markers change and ColumnClick
            // subscribers are raised just as for a real click.
            OnColumnClick(e);
        }
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            // Example: a first click on a column other than SortColumn sets ascending order and
            // prefixes its header with "ˇ "; a second click flips to descending and the prefix
            // becomes "ˆ ". In VirtualMode no sort is done, but the markers are still redrawn from
            // the sorter's current order.
            if (!this.VirtualMode)
            {
                // 检查被点的列是不是现在的排序列
                if (e.Column == lvwColumnSorter.SortColumn)
                {
                    // 重新设置此列的排序方法.
                    if (lvwColumnSorter.Order == SortOrder.Ascending)
                    {
                        lvwColumnSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        lvwColumnSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    // 设置排序列，默认为正向排序
                    lvwColumnSorter.SortColumn = e.Column;
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }

                // 用新的排序方法对 ListView 排序
                this.Sort();
            }

            // 重置所有列标题符号
            foreach (ColumnHeader columnHeader in this.Columns)
            {
                // Strips any marker left by an earlier click from every column before one is added
                // back. Header text that itself starts or ends with these marks loses them too.
                columnHeader.Text = columnHeader.Text.Trim().Trim('ˆ').Trim('ˇ').Trim();
            }

            // 设置当前列标题符号
            if (lvwColumnSorter.Order == SortOrder.Descending)
            {
                this.Columns[e.Column].Text = "ˆ " + this.Columns[e.Column].Text;
            }
            else if (lvwColumnSorter.Order == SortOrder.Ascending)
            {
                this.Columns[e.Column].Text = "ˇ " + this.Columns[e.Column].Text;
            }

            // Raised last, so ColumnClick handlers see the items already sorted and the headers
            // already marked.
            base.OnColumnClick(e);
        }
        /// <summary>
        /// 颜色重置
        /// </summary>
        public void ColorsReset()
        {
            // Applies the colours through the overriding setters, so both the stored fields and
            // the base ListView get them.
            BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonListRibbon, PaletteState.Normal);
            ForeColor = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonCustom1, PaletteState.Normal);
        }


        public int ProgressBarColumn 
        {
            get => progressBarColumn;
            set
            {
                if (progressBarColumn != value)
                {
                    progressBarColumn = value;
                }
            }
        }
        public bool ProgressBarEnabled
        {
            get => progressBarEnabled;
            set
            {
                if (progressBarEnabled != value)
                {
                    progressBarEnabled = value;
                    // Reapplies visibility to every existing bar and adds bars for items that have
                    // none.
                    ProgressBarShow();
                }
            }
        }
        
        #endregion

        #region Private Methods

        private void ProgressBarShow()
        {
            // Visible is set through the Control reference held in the struct copy, so the change
            // reaches the real control. A bar is shown only in Details view with
            // ProgressBarEnabled true; the paint pass later makes the same choice for each bar.
            foreach (EmbeddedControl embeddedControl in embeddedControls)
            {
                embeddedControl.Control.Visible = (View == View.Details) && progressBarEnabled;
            }

            ProgressBarVerify();
        }
        /// <summary>
        /// Gives every current item that has no bar in ProgressBarColumn a new bar with range 0 to
        /// 100 at 0. AddEmbeddedControl throws ArgumentOutOfRangeException when ProgressBarColumn
        /// is not below Columns.Count, so the columns must exist before this runs while items are
        /// present.
        /// </summary>
        public void ProgressBarVerify()
        {
            Control control;
            ProgressBarEx progressBarEx;
            foreach (ListViewItem item in Items)
            {
                control = GetEmbeddedControl(ProgressBarColumn, item.Index);
                if (control == null)
                {
                    progressBarEx = new ProgressBarEx();
                    progressBarEx.ProgressMax = 100;
                    progressBarEx.ProgressValue = 0;
                    AddEmbeddedControl(progressBarEx, ProgressBarColumn, item.Index);
                }
            }
        }
        private void embeddedControl_Click(object sender, System.EventArgs e)
        {
            // A click on a bar arrives here through the handler wired in AddEmbeddedControl, so
            // clicking over a cell still makes that row the only selected one.
            foreach (EmbeddedControl embeddedControl in embeddedControls)
            {
                if (embeddedControl.Control == (Control)sender)
                {
                    this.SelectedItems.Clear();          
                    embeddedControl.Item.Selected = true;          
                }
            }
        }

        #endregion

        #region Control functions

        /// <summary>
        /// 擦除列表视图中的所有列和行
        /// </summary>
        public void ItemsClear()
        {
            // Walks backwards because each dispose removes its entry from embeddedControls, which
            // shifts the later entries down; going down keeps every index still to visit valid.
            for (int i = embeddedControls.Count - 1; i >= 0; i--)
            {
                EmbeddedControl embeddedControl = embeddedControls[i];
                DisposeEmbeddedControl(embeddedControl);
            }
            Items.Clear();
        }
        /// <summary>
        /// 添加item
        /// </summary>
        /// <param name="item"></param>
        public void ItemsAdd(ListViewItem item)
        {
            // The item is added first so that item.Index is valid for the lookup and passes
            // AddEmbeddedControl's row check. A bar is created only if none is found for that
            // column and index.
            Items.Add(item);

            Control control = GetEmbeddedControl(ProgressBarColumn, item.Index);
            if (control == null)
            {
                ProgressBarEx progressBarEx = new ProgressBarEx();
                progressBarEx.ProgressMax = 100;
                progressBarEx.ProgressValue = 0;
                AddEmbeddedControl(progressBarEx, ProgressBarColumn, item.Index);
            }
        }
        /// <summary>
        /// 移除item
        /// </summary>
        /// <param name="item"></param>
        public void ItemsRemove(ListViewItem item)
        {
            // The bar is looked up before the removal because a removed item's Index is -1 and no
            // longer names a row.
            Control control = GetEmbeddedControl(ProgressBarColumn, item.Index);
            Items.Remove(item);

            if (control != null)
            {
                DisposeEmbeddedControl(control);
            }
        }

        /// <summary>
        /// 移除嵌入进度条
        /// </summary>
        /// <param name="embeddedControl"></param>
        private void DisposeEmbeddedControl(EmbeddedControl embeddedControl)
        {
            // Detaches the control from embeddedControls and Controls before disposing it.
            // RemoveEmbeddedControl throws for an untracked control, and both callers pass only
            // entries taken from embeddedControls. Any exception from Dispose is swallowed.
            RemoveEmbeddedControl(embeddedControl.Control);
            if (embeddedControl.Control != null)
            {
                try
                {
                    embeddedControl.Control.Dispose();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 移除嵌入进度条
        /// </summary>
        /// <param name="control"></param>
        private void DisposeEmbeddedControl(Control control)
        {
            // If no entry matches, nothing happens.
            foreach (EmbeddedControl embeddedControl in embeddedControls)
            {
                if (embeddedControl.Control == control)
                {
                    DisposeEmbeddedControl(embeddedControl);
                    // The loop must stop right after the match: the nested call removes the entry
                    // from embeddedControls, and continuing the foreach over the changed list
                    // would throw InvalidOperationException.
                    break;
                }
            }
        }

        /// <summary>
        /// 获取列顺序
        /// </summary>
        /// <returns></returns>
        protected int[] GetColumnOrder()
        {
            //allocate unmanaged memory for int array
            IntPtr order = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)) * Columns.Count);
            //call SendMessage using LVM_GETCOLUMNORDERARRAY
            IntPtr result = SendMessage(this.Handle, LVM_GETCOLUMNORDERARRAY, new IntPtr(Columns.Count), order);
            // A zero result means the list view filled nothing. The buffer is freed and null is
            // returned, which GetSubItemBounds turns into an empty rectangle.
            if (result.ToInt32() == 0)
            { //unsuccessful, cleanup and return null
                Marshal.FreeHGlobal(order);
                return null;
            }
            //copy results
            int[] orderArray = new int[Columns.Count];
            // Each element is a column index in display order. For example, with three columns
            // where column 2 has been dragged to the front, the result is 2, 0, 1.
            Marshal.Copy(order, orderArray, 0, Columns.Count);
            //cleanup and return
            Marshal.FreeHGlobal(order);
            return orderArray;
        }
        /// <summary>
        /// 获取列或行边界
        /// </summary>
        /// <param name="Item"></param>
        /// <param name="SubItem"></param>
        /// <returns></returns>
        protected Rectangle GetSubItemBounds(ListViewItem Item, int SubItem)
        {
            Rectangle subItemRect = Rectangle.Empty;

            if (Item == null)
            {
                throw new ArgumentNullException("Item");
            }

            int[] order = GetColumnOrder();

            if (order == null)
                return subItemRect;

            if (SubItem >= order.Length)
            {
                throw new IndexOutOfRangeException("SubItem " + SubItem + " out of range");
            }

            // Column widths are added starting from the row's left edge in client coordinates.
            Rectangle lviRect = Item.GetBounds(ItemBoundsPortion.Entire);
            int subItemX = lviRect.Left;

            ColumnHeader col;
            int i;
            // Example: display order 2, 0, 1 with widths of 80 for column 2, 100 for column 0 and
            // 50 for column 1. For SubItem 1 the loop adds 80 and 100, so the cell starts 180
            // pixels right of the row's edge and is 50 wide.
            for (i = 0; i < order.Length; i++)
            {
                col = Columns[order[i]];
                if (col.Index == SubItem)
                {
                    break;
                }
                subItemX += col.Width;
            }

            subItemRect = new Rectangle(subItemX, lviRect.Top, this.Columns[order[i]].Width, lviRect.Height);

            return subItemRect;
        }

        #endregion

        #region Embedded Control Functions

        /// <summary>
        /// 添加嵌入进度条
        /// </summary>
        /// <param name="c"></param>
        /// <param name="col"></param>
        /// <param name="row"></param>
        public void AddEmbeddedControl(Control c, int col, int row)
        {
            // Fill makes the control cover the whole cell in the paint pass.
            AddEmbeddedControl(c, col, row, DockStyle.Fill);
        }
        /// <summary>
        /// 添加嵌入进度条
        /// </summary>
        /// <param name="c"></param>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="dock"></param>
        public void AddEmbeddedControl(Control c, int col, int row, DockStyle dock)
        {

            if (c == null)
            {
                throw new ArgumentNullException();
            }
            // Only the upper bounds are checked here. The row must already name an item, so the
            // item has to be added before its control.
            if (col >= Columns.Count || row >= Items.Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            EmbeddedControl embeddedControl = new EmbeddedControl();
            embeddedControl.Control = c;
            embeddedControl.Column = col;
            embeddedControl.Row = row;
            embeddedControl.Dock = dock;
            embeddedControl.Item = Items[row];
            embeddedControls.Add(embeddedControl);

            // Click is wired here and unwired in RemoveEmbeddedControl. Adding the control to
            // Controls makes it a child of the list view, drawn on top of its cells.
            c.Click += embeddedControl_Click;
            this.Controls.Add(c);
        }
        /// <summary>
        /// 移除嵌入进度条
        /// </summary>
        /// <param name="c"></param>
        public void RemoveEmbeddedControl(Control c)
        {
            if (c == null)
            {
                throw new ArgumentNullException();
            }
            for (int i = 0; i < embeddedControls.Count; i++)
            {
                if (embeddedControls[i].Control == c)
                {

                    c.Click -= embeddedControl_Click;

                    this.Controls.Remove(c);
                    embeddedControls.RemoveAt(i);
                    return;
                }

            }
            // Reached for a control that was never added or was already removed.
            throw new Exception("Control not found!");
        }
        /// <summary>
        /// 获取嵌入进度条
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public Control GetEmbeddedControl(int col, int row)
        {
            // Returns the first entry whose item now sits at row in column col, or null if there
            // is none. ItemsAdd and ProgressBarVerify create a bar when they get null.
            foreach (EmbeddedControl embeddedControl in embeddedControls)
            {
                if (embeddedControl.Item.Index == row && embeddedControl.Column == col)
                    return embeddedControl.Control;
            }
            return null;
        }

        #endregion

        #region Dispose and View

        /// <summary>
        /// To Handle EmbeddedControl position while View = View.Details
        /// </summary>
        public new View View
        {
            get { return base.View; }
            set 
            { 
                // Declared with new, not override, so only a call through a ListViewEx reference
                // reaches this setter and refreshes bar visibility; setting View through a
                // ListView reference skips it.
                base.View = value;
                ProgressBarShow(); 
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_PAINT:
                    // Bars are laid out on each paint message before the base list view paints, so
                    // their positions are recomputed every time the list repaints.
                    if (View == View.Details)
                    {
                        foreach (EmbeddedControl control in embeddedControls)
                        {
                            //show embeddedControl
                            Rectangle subItemBounds = GetSubItemBounds(control.Item, control.Column);
                            // A cell whose top lies within one font height of the client top is
                            // taken to be under the column header, and its bar is hidden.
                            if (this.HeaderStyle != ColumnHeaderStyle.None &&
                                subItemBounds.Top < this.Font.Height)
                            {
                                control.Control.Visible = false;
                            }
                            else
                            {
                                control.Control.Visible = ProgressBarEnabled;

                                switch (control.Dock)
                                {
                                    case DockStyle.Top:
                                        subItemBounds.Height = control.Control.Height;
                                        break;
                                    case DockStyle.Left:
                                        subItemBounds.Width = control.Control.Width;
                                        break;
                                    case DockStyle.Bottom:
                                        // Example: a 20 pixel high cell with a 14 pixel high
                                        // control is moved down 6 pixels and becomes 14 high, so
                                        // the control sits at the bottom of the cell.
                                        subItemBounds.Offset(0, subItemBounds.Height - control.Control.Height);
                                        subItemBounds.Height = control.Control.Height;
                                        break;
                                    case DockStyle.Right:
                                        subItemBounds.Offset(subItemBounds.Width - control.Control.Width, 0);
                                        subItemBounds.Width = control.Control.Width;
                                        break;
                                    case DockStyle.None:
                                        // None keeps the cell's top-left corner but uses the
                                        // control's own size.
                                        subItemBounds.Size = control.Control.Size;
                                        break;
                                    case DockStyle.Fill:
                                        break;
                                }

                                control.Control.Bounds = subItemBounds;

                                //显示进度值
                                ShowProgress(control);
                            }
                        }
                    }
                    break;
            }
            base.WndProc(ref m);
        }
        private void ShowProgress(EmbeddedControl embeddedControl)
        {
            bool allowShow = (embeddedControl.Control != null) &&
                             embeddedControl.Control.Visible &&
                             (ProgressBarColumn == embeddedControl.Column) &&
                             (embeddedControl.Control is ProgressBarEx);

            ProgressBarEx progressBarEx = embeddedControl.Control as ProgressBarEx;

            decimal value = 0;
            // TryParse uses the current culture and leaves value at 0 when the text is not a
            // number, so such a cell shows an empty bar. Cell text "42.5" on a bar with range 0 to
            // 100 gives ProgressValue 42.5.
            decimal.TryParse(embeddedControl.Item.SubItems[embeddedControl.Column].Text, out value);

            // The value is not written again when the parsed value equals the bar's value, so
            // unchanged cells do not reset the bar on every paint.
            allowShow = allowShow && (progressBarEx.ProgressValue != value);

            if (allowShow)
            {
                progressBarEx.ProgressValue = value;
            }
            // The text "Error!" also sets the bar's text, and ProgressBarEx turns that text into
            // its red painters.
            if (embeddedControl.Item.SubItems[embeddedControl.Column].Text == "Error!")
            {
                progressBarEx.ProgressText = "Error!";
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The embedded bars are children in Controls, so the base disposal reaches them;
            // components here is only the designer container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Win32 API

        /// <summary>
        /// Special SendMessage for LVM_GETCOLUMNORDERARRAY
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="msg"></param>
        /// <param name="wPar"></param>
        /// <param name="lPar"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wPar, IntPtr lPar);

        #endregion

        #region Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ListViewEx
            // 
            this.ResumeLayout(false);

        }

        #endregion
    }
}

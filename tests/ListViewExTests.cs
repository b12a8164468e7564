/*
 * Checks the ListViewEx control and its ProgressBarEx cells. It covers how a progress value maps
 * onto the inner ProgressODoom bar and its colour, how column clicks sort the rows and mark the
 * headers, and how embedded bars are placed, painted, clicked and kept in step as rows are added,
 * removed, sorted and cleared. The bar checks read the fill colour through Fill, which reaches
 * into the single inner bar that each ProgressBarEx holds.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace elteNo.Tests
{
    public class ListViewExTests
    {
        // The fill colour the inner ProgressODoom bar paints with: blue, green or red painters.
        private static Color Fill(ProgressBarEx bar)
        {
            return bar.Controls.OfType<ProgressODoom.ProgressBarEx>().Single().ProgressPainter.Color;
        }

        /// <summary>
        /// Expected fills: Blue while a bar is still in progress and Green once it is full. Error
        /// text gives Color.LightCoral instead.
        /// </summary>
        private static readonly Color Blue = Color.FromArgb(181, 205, 242);
        private static readonly Color Green = Color.FromArgb(176, 229, 124);

        [Fact]
        public void ProgressBarMapsValueOntoInnerScaleAndColours()
        {
            using (ProgressBarEx bar = new ProgressBarEx())
            {
                ProgressODoom.ProgressBarEx inner = bar.Controls.OfType<ProgressODoom.ProgressBarEx>().Single();
                bar.ProgressMax = 100;
                bar.ProgressValue = 37.5m;
                // With ProgressMax at 100, a value of 37.5 lands at 3750 on the inner bar and a
                // full 100 lands at 10000.
                Assert.Equal(3750, inner.Value);
                Assert.Equal(Blue, Fill(bar));
                bar.ProgressValue = 100;
                Assert.Equal(10000, inner.Value);
                Assert.Equal(Green, Fill(bar));
                // The text alone switches the colour, even though the value is still at the
                // maximum.
                bar.ProgressText = "Error!";
                Assert.Equal(Color.LightCoral, Fill(bar));
            }
        }

        [Fact]
        public void ColumnClickSortsAndMarksHeader()
        {
            using (ListViewEx list = new ListViewEx())
            {
                list.Columns.Add("Name");
                list.Columns.Add("Size");
                list.Items.AddRange(new[] { new ListViewItem(new[] { "b", "2" }), new ListViewItem(new[] { "a", "3" }), new ListViewItem(new[] { "c", "1" }) });
                list.CreateControl(); // ListView sorts only once it has a window
                Func<int, string> column = c => string.Join("", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[c].Text));

                // The first click on a column sorts it ascending and prefixes its header with ˇ. A
                // second click on the same column reverses the order and switches the mark to ˆ.
                list.Sort(new ColumnClickEventArgs(0));
                Assert.Equal("abc", column(0));
                Assert.Equal("ˇ Name", list.Columns[0].Text);

                list.Sort(new ColumnClickEventArgs(0));
                Assert.Equal("cba", column(0));
                Assert.Equal("ˆ Name", list.Columns[0].Text);

                list.Sort(new ColumnClickEventArgs(1));
                // Sub-item text is compared as it stands, so "1", "2", "3" come out in that order.
                // The mark moves off the Name header and onto Size.
                Assert.Equal("123", column(1));
                Assert.Equal("Name", list.Columns[0].Text);
                Assert.Equal("ˇ Size", list.Columns[1].Text);
            }
        }

        [Fact]
        public void BarsCoverTheirCellsOnPaintAndFollowTheRows()
        {
            using (Form form = new Form { Size = new Size(500, 300) })
            {
                ListViewEx list = new ListViewEx { Dock = DockStyle.Fill };
                form.Controls.Add(list);
                list.View = View.Details;
                list.Columns.Add("Name", 120);
                list.Columns.Add("Progress", 150);
                // Bars are embedded only in column 1, and only once ProgressBarEnabled is on.
                list.ProgressBarColumn = 1;
                list.ProgressBarEnabled = true;
                // "42.5" is read as a progress value and "Error!" as progress text, as the asserts
                // below show.
                foreach (string[] row in new[] { new[] { "a", "42.5" }, new[] { "b", "Error!" }, new[] { "c", "7" } })
                {
                    list.ItemsAdd(new ListViewItem(row));
                }
                form.Show();
                // Pumps the queued messages so that the handle and the layout exist before
                // painting.
                Application.DoEvents();

                // WM_PAINT delivered directly, not left to when the X server exposes the list.
                Message paint = Message.Create(list.Handle, 0xF, IntPtr.Zero, IntPtr.Zero);
                list.WindowTarget.OnMessage(ref paint);

                ProgressBarEx[] bars = list.Items.Cast<ListViewItem>().Select(i => (ProgressBarEx)list.GetEmbeddedControl(1, i.Index)).ToArray();
                // The list's own child bars are exactly the three embedded ones, in row order.
                Assert.Equal(bars, list.Controls.OfType<ProgressBarEx>());
                for (int i = 0; i < bars.Length; i++)
                {
                    Rectangle row = list.Items[i].GetBounds(ItemBoundsPortion.Entire);
                    // Each bar covers its Progress cell: it is shifted right by the width of the
                    // Name column and takes the row's top and height.
                    Assert.Equal(new Rectangle(row.Left + list.Columns[0].Width, row.Top, list.Columns[1].Width, row.Height), bars[i].Bounds);
                    Assert.True(bars[i].Visible);
                }
                Assert.Equal(42.5m, bars[0].ProgressValue);
                Assert.Equal(Blue, Fill(bars[0]));
                Assert.Equal("Error!", bars[1].ProgressText);
                Assert.Equal(Color.LightCoral, Fill(bars[1]));

                // A mouse click on the bar selects its row alone.
                list.Items[0].Selected = true;
                list.Items[2].Selected = true;
                Control inner = bars[1].Controls.OfType<ProgressODoom.ProgressBarEx>().Single();
                // The lParam packs the point (5, 5), with y in the high word. A wParam of 1 marks
                // the left button as held.
                Message down = Message.Create(inner.Handle, 0x201, new IntPtr(1), new IntPtr(5 << 16 | 5));
                Message up = Message.Create(inner.Handle, 0x202, IntPtr.Zero, new IntPtr(5 << 16 | 5));
                inner.WindowTarget.OnMessage(ref down);
                inner.WindowTarget.OnMessage(ref up);
                // The earlier selection of two rows is replaced, not extended.
                Assert.Equal(new[] { list.Items[1] }, list.SelectedItems.Cast<ListViewItem>());

                list.ItemsRemove(list.Items[1]);
                // Removing a row disposes its bar and drops it from the list's controls.
                Assert.True(bars[1].IsDisposed);
                Assert.Equal(new[] { bars[0], bars[2] }, list.Controls.OfType<ProgressBarEx>());

                // After a removal a new item gets a bar of its own; after a sort ItemsRemove disposes the removed item's bar.
                ListViewItem d = new ListViewItem(new[] { "d", "40" });
                list.ItemsAdd(d);
                Control dBar = list.GetEmbeddedControl(1, d.Index);
                Assert.Equal(new[] { bars[0], bars[2], dBar }, list.Controls.OfType<ProgressBarEx>());
                list.Sort(new ColumnClickEventArgs(0));
                list.Sort(new ColumnClickEventArgs(0));
                // Sorting ascending and then descending puts "d" first, so its index no longer
                // matches the position it was added at. The bar still follows the item.
                Assert.Equal(0, d.Index);
                list.ItemsRemove(d);
                Assert.True(dBar.IsDisposed);
                Assert.Equal(new[] { bars[0], bars[2] }, list.Controls.OfType<ProgressBarEx>());
                // ItemsClear removes every bar along with the rows.
                list.ItemsClear();
                Assert.Empty(list.Controls.OfType<ProgressBarEx>());
                Assert.Empty(list.Items);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ES.Controls;
using Xunit;

namespace BrareDor.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void WatermarkShowsWhileEmptyAndNeverBecomesText()
        {
            using (Form form = new Form())
            {
                Button other = new Button();
                CustomTextBox textBox = new CustomTextBox();
                form.Controls.Add(other);
                form.Controls.Add(textBox);
                textBox.WaterText = "Enter the address";
                form.Show();
                // Focus is moved to the other button first, so the watermark is checked on a box
                // that does not have focus.
                other.Focus();
                Application.DoEvents();
                // The watermark is a child Label of the box, not its Text; Single fails if the box
                // holds no label or more than one.
                Label water = textBox.Controls.OfType<Label>().Single();

                Assert.True(water.Visible);
                Assert.Equal("Enter the address", water.Text);
                Assert.Equal("", textBox.Text);

                textBox.Text = "http://example.com/";
                Assert.False(water.Visible);
                Assert.Equal("http://example.com/", textBox.Text);

                textBox.Text = "";
                Assert.True(water.Visible);
                Assert.Equal("", textBox.Text);
            }
        }

        [Fact]
        public void ValidateUrlAcceptsHttpAddressesOnly()
        {
            CustomTextBox textBox = new CustomTextBox();
            Assert.True(textBox.ValidateUrl("http://www.example.com/robots.txt"));
            Assert.False(textBox.ValidateUrl("www.example.com"));
            textBox.Text = "https://127.0.0.1:8080/a?b=c";
            Assert.True(textBox.ValidateUrl());
            textBox.Text = "not an address";
            Assert.False(textBox.ValidateUrl());
        }

        /// <summary>
        /// Exposes the protected OnColumnClick, so a header click can be raised without real mouse
        /// input.
        /// </summary>
        private class ClickableListView : VirtualListView
        {
            public void ClickColumn(int column)
            {
                OnColumnClick(new ColumnClickEventArgs(column));
            }
        }

        [Fact]
        public void ColumnClickSetsSortStateBeforeTheOwnerSorts()
        {
            ClickableListView listView = new ClickableListView();
            List<string> seen = new List<string>();
            // The handler reads the sort state while ColumnClick is raised, so it sees whatever
            // the list set before raising the event.
            listView.ColumnClick += (s, e) => seen.Add(listView.SelectedColumn + (listView.SortAscending ? " asc" : " desc"));

            listView.ClickColumn(1);
            listView.ClickColumn(1);
            listView.ClickColumn(1);
            listView.ClickColumn(0);

            // Clicking the same column again flips the direction, and a different column starts
            // ascending.
            Assert.Equal(new[] { "1 asc", "1 desc", "1 asc", "0 asc" }, seen);
        }

        private class MessageForm : Form
        {
            public List<int> Received = new List<int>();

            protected override void WndProc(ref Message m)
            {
                // 0x400 is WM_USER, so only application-defined messages are recorded and the
                // messages a window gets when it is created are not.
                if (m.Msg >= 0x400)
                    Received.Add(m.Msg);
                base.WndProc(ref m);
            }
        }

        [Fact]
        public void SendMsgReachesTheWindowProcedure()
        {
            using (MessageForm form = new MessageForm())
            {
                // Both overloads are checked, one taking the form and one its handle; the assert
                // runs without pumping, so each message must arrive before SendMsg returns.
                APIHelpers.SendMsg(form, (int)AppMessages.UM_LISTEDITURL);
                APIHelpers.SendMsg(form.Handle, (int)AppMessages.UM_LISTDELETEURL);
                Assert.Equal(new[] { (int)AppMessages.UM_LISTEDITURL, (int)AppMessages.UM_LISTDELETEURL }, form.Received);
            }
        }
    }
}

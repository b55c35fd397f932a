/*
 * Drives two scrolling ticker controls inside a shown Form and checks where they place their
 * items, how the items move and what a click reports. PumpUntil runs the message loop on the test
 * thread, so timer-driven movement happens while the test waits. ItemPanel finds an item's Panel
 * by the text of one of its Labels. Each test adds items, waits for them to be placed, records a
 * position, then waits for that position to shift by more than 20 pixels.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class RotatorTests
    {
        /// <summary>
        /// Returns true as soon as done holds, or else the result of one last check after the time
        /// limit. DoEvents processes queued messages so timer ticks can run between checks, and the
        /// 10 ms sleep keeps the loop from spinning.
        /// </summary>
        private static bool PumpUntil(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (done()) return true;
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// Searches only the rotator's direct child Panels and their direct child Labels, with an
        /// exact text match. Returns null when no item matches.
        /// </summary>
        private static Panel ItemPanel(Control rotator, string text)
        {
            return rotator.Controls.OfType<Panel>().FirstOrDefault(p => p.Controls.OfType<Label>().Any(l => l.Text == text));
        }

        [Fact]
        public void NewsTickerPlacesAndScrollsHeadlinesAndReportsTheClickedOne()
        {
            using (Form form = new Form())
            {
                Rotator.Rotator news = new Rotator.Rotator();
                news.Size = new Size(600, 40);
                form.Controls.Add(news);
                form.Show();
                news.Rotator_AddNewItem("Headline one", "11", "", 0, 0, ImageLayout.None, FontFamily.GenericSansSerif, Color.Black, FontStyle.Regular, 10);
                news.Rotator_AddNewItem("Headline two", "22", "", 0, 0, ImageLayout.None, FontFamily.GenericSansSerif, Color.Black, FontStyle.Regular, 10);

                // Both panels are looked up right after adding, so this relies on each item's
                // Panel already being a child of the rotator when Rotator_AddNewItem returns; a
                // null here would throw in the lambdas below.
                Panel first = ItemPanel(news, "Headline one"), second = ItemPanel(news, "Headline two");
                // Left to right: the add timer queues the later headline up behind, left of the first.
                Assert.True(PumpUntil(() => second.Right < first.Left, 3000));
                // Movement is measured from where the first headline stands once both are placed,
                // so a rightward shift of more than 20 pixels within 3 seconds shows scrolling.
                int start = first.Left;
                Assert.True(PumpUntil(() => first.Left > start + 20, 3000));

                Rotator.RotatorItemData clicked = default(Rotator.RotatorItemData);
                news.ItemClicked += data => clicked = data;
                Label label = second.Controls.OfType<Label>().Single();
                // OnClick is protected, so it is invoked through reflection to raise the label's
                // Click event without a mouse. The ItemClicked handler copies the reported
                // RotatorItemData into clicked.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { EventArgs.Empty });
                Assert.Equal("Headline two", clicked.Text);
                Assert.Equal("22", clicked.Value);

                // With an initial speed of 1, resetting to normal speed is expected to report 150.
                news.Rotator_InitializeSpeed = 1;
                news.Rotator_SetToNormalSpeed();
                Assert.Equal(150, news.Rotator_GetWebRotatorSpeed);
            }
        }

        [Fact]
        public void AppendingTickerQueuesTradesBelowEachOtherAndMovesThemUp()
        {
            using (Form form = new Form())
            {
                rotator2.marketWatchRotatorAppend ticker = new rotator2.marketWatchRotatorAppend();
                ticker.Size = new Size(400, 120);
                ticker.ItemsSpacing_Horizontal = 40;
                ticker.ItemsInnserSpacing = 7;
                ticker.Rotator_SetRotationDirection = rotator2.Rotator_RotationDirection.Up;
                form.Controls.Add(ticker);
                form.Show();
                FontFamily family = FontFamily.GenericSerif;
                foreach (string symbol in new[] { "AAA", "BBB" })
                    ticker.Rotator_AddNewItem(symbol, "100", Color.Black, new Font(family, 12f), "12.5", Color.Green, new Font(family, 12f), 13,
                        "missing.png", 15, 15, 5, ImageLayout.Stretch, family, Color.Black, FontStyle.Bold, 12);

                // Waits up to 3 seconds for both items to exist before reading their panels.
                Assert.True(PumpUntil(() => ItemPanel(ticker, "AAA") != null && ItemPanel(ticker, "BBB") != null, 3000));
                Panel first = ItemPanel(ticker, "AAA"), second = ItemPanel(ticker, "BBB");
                // The labels of an item are expected in child order: symbol, then the two value
                // strings passed to Rotator_AddNewItem.
                Assert.Equal(new[] { "AAA", "100", "12.5" }, first.Controls.OfType<Label>().Select(l => l.Text).ToArray());
                // The first item starts at ItemsSpacing_Horizontal (40) from the left, and the
                // next one sits ItemsInnserSpacing (7) pixels below it.
                Assert.Equal(40, first.Left);
                Assert.Equal(first.Bottom + 7, second.Top);
                int start = first.Top;
                // Once the first item has risen more than 20 pixels, the 7-pixel gap is checked
                // again, so both items move up together.
                Assert.True(PumpUntil(() => first.Top < start - 20, 3000));
                Assert.Equal(first.Bottom + 7, second.Top);
            }
        }
    }
}

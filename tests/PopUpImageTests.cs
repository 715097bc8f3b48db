/*
 * Exercises PopUpImage as a modal dialog. It must close itself with DialogResult.OK once its delay
 * runs out, on the thread that showed it, and write its progress through Trace. Delay and ImgPopup
 * set after construction must take effect. A missing image file must throw an Exception that names
 * the path, and a zero delay must throw ArgumentException.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using hpCustomControls;
using Xunit;

namespace Tests
{
    public class PopUpImageTests
    {
        [Fact]
        public void ShownPopupClosesItselfWithOkAfterItsDelayAndLogsThroughTrace()
        {
            var lines = new StringWriter();
            var listener = new TextWriterTraceListener(lines);
            // The listener collection is global to the process, so the finally block removes the
            // listener even when an assertion fails.
            Trace.Listeners.Add(listener);
            int closedOnThread = 0;
            try
            {
                using (var popup = new PopUpImage(new Bitmap(40, 30), 300))
                {
                    // Records the closing thread so the later check can show that the timed close
                    // ran on the test thread that showed the dialog.
                    popup.FormClosed += (sender, e) => closedOnThread = Thread.CurrentThread.ManagedThreadId;
                    var watch = Stopwatch.StartNew();
                    Assert.Equal(DialogResult.OK, popup.ShowDialog());
                    // The lower bound leaves 50 ms of slack under the 300 ms delay; the upper
                    // bound fails a dialog that does not close in time.
                    Assert.InRange(watch.ElapsedMilliseconds, 250, 10000);
                }
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, closedOnThread);
            Assert.Contains("ctor (1) started", lines.ToString());
            Assert.Contains("Setting DialogResult = DialogResult.OK", lines.ToString());
        }

        [Fact]
        public void DelaySetAfterConstructionClosesThePopupEarlier()
        {
            const int constructorDelay = 60000;
            using (var popup = new PopUpImage(new Bitmap(4, 4), constructorDelay))
            {
                popup.Delay = 200;
                var watch = Stopwatch.StartNew();
                Assert.Equal(DialogResult.OK, popup.ShowDialog());
                // With 200 ms set, the dialog must close in under half of the 60000 ms constructor
                // delay, which is 30000 ms.
                Assert.True(watch.ElapsedMilliseconds < constructorDelay / 2);
            }
        }

        [Fact]
        public void ImageSetAfterConstructionIsTheOneShown()
        {
            var image = new Bitmap(8, 8);
            using (var popup = new PopUpImage(new Bitmap(4, 4), 100))
            {
                popup.ImgPopup = image;
                Assert.Same(image, ((PictureBox)popup.Controls[0]).Image);
            }
        }

        [Fact]
        public void MissingImageFileIsReported()
        {
            // A fresh Guid as the file name gives a path that does not exist.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            var ex = Assert.Throws<Exception>(() => new PopUpImage(path, 100));
            Assert.Equal("Image not found: " + path, ex.Message);
        }

        [Fact]
        public void ZeroDelayIsRefused()
        {
            Assert.Throws<ArgumentException>(() => new PopUpImage(new Bitmap(4, 4), 0));
        }
    }
}

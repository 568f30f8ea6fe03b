using System;
using System.Threading;
using System.Windows.Forms;

namespace MyClass
{
    /// <summary>
    /// The progress window shown while BeamFunc works (进度条线程): a bar and a line of text on a
    /// form that runs on a thread of its own, so it keeps drawing while the caller's thread is
    /// busy. Without Show nothing is shown and ProSet only keeps the progress.
    /// </summary>
    public class TheWindows
    {
        readonly RevitAPI_Pub.Rectangle hostRect;
        readonly object sync = new object();
        Thread thread;
        int percent;
        string text = "";
        bool changed;
        bool closed;

        public TheWindows() : this(null)
        {
        }
        /// <summary>The window is shown at the middle of rect (the host's main window).</summary>
        public TheWindows(RevitAPI_Pub.Rectangle rect)
        {
            hostRect = rect;
        }

        /// <summary>Shows the window, owned by the given window, on its own thread.</summary>
        public void Show(WindowWrapper owner)
        {
            lock (sync)
            {
                if (thread != null || closed)
                {
                    return;
                }
                thread = new Thread(() => Run(owner));
            }
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Sets the bar to percent (0-100) and, when ifText, the line of text.</summary>
        public void ProSet(int percent, bool ifText, string text)
        {
            lock (sync)
            {
                this.percent = Math.Max(0, Math.Min(100, percent));
                if (ifText)
                {
                    this.text = text ?? "";
                }
                changed = true;
            }
        }

        /// <summary>Closes the window and waits for its thread to end.</summary>
        public void Close()
        {
            Thread running;
            lock (sync)
            {
                closed = true;
                running = thread;
            }
            if (running != null && running != Thread.CurrentThread)
            {
                running.Join(10000);
            }
        }

        /// <summary>The window's thread: shows the form and keeps it up to date until Close.</summary>
        void Run(WindowWrapper owner)
        {
            try
            {
                ProgressBar bar;
                Label label;
                using (Form form = Build(out bar, out label))
                {
                    if (owner != null && owner.Handle != IntPtr.Zero)
                    {
                        form.Show(owner);
                    }
                    else
                    {
                        form.Show();
                    }
                    while (true)
                    {
                        lock (sync)
                        {
                            if (closed)
                            {
                                break;
                            }
                            if (changed)
                            {
                                bar.Value = percent;
                                label.Text = text;
                                changed = false;
                            }
                        }
                        Application.DoEvents();
                        Thread.Sleep(30);
                    }
                    form.Close();
                }
            }
            catch (Exception)
            {
                // the window only shows progress: when it can't be shown the work goes on
                // without it
            }
        }

        Form Build(out ProgressBar bar, out Label label)
        {
            Form form = new Form();
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            form.ControlBox = false;
            form.ShowInTaskbar = false;
            form.Text = "";
            form.ClientSize = new System.Drawing.Size(420, 64);
            label = new Label { Left = 12, Top = 8, Width = 396, Height = 20 };
            bar = new ProgressBar { Left = 12, Top = 32, Width = 396, Height = 20, Minimum = 0, Maximum = 100 };
            form.Controls.Add(label);
            form.Controls.Add(bar);
            if (hostRect != null)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Left = (hostRect.Left + hostRect.Right - form.Width) / 2;
                form.Top = (hostRect.Top + hostRect.Bottom - form.Height) / 2;
            }
            else
            {
                form.StartPosition = FormStartPosition.CenterScreen;
            }
            return form;
        }
    }
}

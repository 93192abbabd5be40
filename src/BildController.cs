/*
 * Runs a slideshow across every screen. Start opens one Bild2 window per screen and keeps four
 * parallel lists: windows, pause flags, current paths and histories. A timer shows random paths
 * from Form1.images. Keys and double-clicks pause, step back or forward through history, or open
 * the current image in the file explorer. When showDifferentImagesOnDifferentScreens is false,
 * slot 0 of each list drives all windows. Histories are newest-first and capped at 100, and
 * closing the last window raises Form1's screensaver-closed event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Bildspel
{
  class BildController
  {

    /// <summary>
    /// Slot i of paused, currentImages and imageHistories belongs to windows[i], so entries are
    /// added together in Start and removed at the same index in Window_FormClosed.
    /// </summary>
    List<Bild2> windows = new List<Bild2>();
    List<bool> paused = new List<bool>();
    List<string> currentImages = new List<string>();
    List<List<string>> imageHistories = new List<List<string>>();
    Timer timer1 = new Timer();

    private int nextImage = 0;
    Random random = new Random();

    internal void Start()
    {
      windows.Clear();
      paused.Clear();
      currentImages.Clear();
      imageHistories.Clear();
      foreach (Screen s in Screen.AllScreens)
      {
        Bild2 b = new Bild2(s.Bounds);
        windows.Add(b);
        b.Show();
        b.FormClosed += Window_FormClosed;
        b.KeyDown += Window_KeyDown;
        b.panel1.MouseDoubleClick += Window_MouseDoubleClick;
        b.pictureBox1.MouseDoubleClick += Window_MouseDoubleClick;
        paused.Add(false);
        currentImages.Add("");
        imageHistories.Add(new List<string>());
      }
      windows[0].Activate();
      // Shows the first images at once instead of waiting one full timer interval.
      GetNextImage();
      timer1.Tick += Timer1_Tick;
      timer1.Interval = Conf.interval;
      timer1.Start();
    }

    private void Window_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Climbs from the clicked panel or picture box to its Bild2 ancestor, because only the
      // window itself is found in windows.
      Control c = sender as Control;
      while (c.Parent != null && !(c.Parent is Bild2)) c = c.Parent;
      if (c.Parent is Bild2) sender = c.Parent as Bild2;
      else return;
      int index = windows.IndexOf(sender as Bild2);
      if (index < 0) return;
      if (!Conf.showDifferentImagesOnDifferentScreens) index = 0;
      // Pausing keeps the timer from replacing the image that is being opened.
      paused[index] = true;
      WinInteractions.OpenInExplorer(currentImages[index]);
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        timer1.Stop();
        timer1.Dispose();
        // Each Close raises Window_FormClosed, which removes that window from the list, so
        // counting down keeps the remaining indexes valid.
        for (int i = windows.Count - 1; i >= 0; i--)
        {
          windows[i].Close();
        }
        e.Handled = true;
        e.SuppressKeyPress = true;
      }
      else if (e.KeyCode == Keys.Space)
      {  // Pause slideshow
        Pause(sender);
      }
      else if (e.KeyCode == Keys.Right)
      {  // Next slide
        GetNextImage(sender);
      }
      else if (e.KeyCode == Keys.Left)
      {
        GetPreviousImage(sender);
      }

      System.Diagnostics.Debug.WriteLine(e.KeyCode);
      // Every key is marked handled, including keys with no action.
      e.Handled = true;
      e.SuppressKeyPress = true;
    }

    private void Window_FormClosed(object sender, FormClosedEventArgs e)
    {
      try
      {
        int index = windows.IndexOf(sender as Bild2);
        if (sender is Bild2) windows.Remove(sender as Bild2);
        // With one image on all screens only slot 0 is used, so the other lists keep it.
        if (index >= 0 && Conf.showDifferentImagesOnDifferentScreens)
        {
          paused.RemoveAt(index);
          currentImages.RemoveAt(index);
          imageHistories.RemoveAt(index);
        }
      }
      catch
      {
      }
      // Kept outside the try block so the last close still ends the screensaver even if removing a
      // slot fails.
      if (windows.Count == 0) Form1.RaiseScreensaverClosed();
    }

    private void Timer1_Tick(object sender, EventArgs e)
    {
      GetNextImage();
    }

    private void GetPreviousImage(object sender)
    {
      if (!Conf.showDifferentImagesOnDifferentScreens)
      {
        // Index 0 is the newest entry, so going back moves to index + 1. With history [C,B,A] and
        // B current, this shows A, and a further press returns because A is last.
        int index = imageHistories[0].IndexOf(currentImages[0]);
        if (index == imageHistories[0].Count - 1) return;
        currentImages[0] = imageHistories[0][index + 1];
        foreach (Bild2 b in windows) b.ShowImage(currentImages[0]);
        paused[0] = true;
      }
      else if (sender is Bild2)
      {
        int index = windows.IndexOf(sender as Bild2);
        if (index < 0) return;
        // Unlike the shared branch, the window is paused even when it is already at the oldest
        // entry.
        paused[index] = true;
        int imageHistoryIndex = imageHistories[index].IndexOf(currentImages[index]);
        if (imageHistoryIndex == imageHistories[index].Count - 1) return;
        currentImages[index] = imageHistories[index][imageHistoryIndex + 1];
        windows[index].ShowImage(currentImages[index]);
      }
    }

    private void GetNextImage(object sender)
    {
      if (!Conf.showDifferentImagesOnDifferentScreens)
      {
        int index = imageHistories[0].IndexOf(currentImages[0]);
        // At index 0 nothing newer exists, so a new random path is drawn and pushed. Otherwise it
        // steps to the newer entry at index - 1. For example, with history [C,B,A] and A current,
        // this shows B.
        if (index == 0)
        {
          GetNewImageIndex();
          currentImages[0] = Form1.images[nextImage];
          ShiftPreviousPaths(currentImages[0], 0);
        }
        else
          currentImages[0] = imageHistories[0][index - 1];
        foreach (Bild2 b in windows)
          b.ShowImage(currentImages[0]);
      }
      else if (sender is Bild2)
      {
        int index = windows.IndexOf(sender as Bild2);
        if (index < 0) return;
        int imageHistoryIndex = imageHistories[index].IndexOf(currentImages[index]);
        if (imageHistoryIndex == 0)
        {
          GetNewImageIndex();
          currentImages[index] = Form1.images[nextImage];
          ShiftPreviousPaths(currentImages[index], index);
        }
        else if (imageHistoryIndex < imageHistories[index].Count)
          currentImages[index] = imageHistories[index][imageHistoryIndex - 1];
        else return;
        windows[index].ShowImage(currentImages[index]);
      }
    }

    private void GetNextImage()
    {
      if (!Conf.showDifferentImagesOnDifferentScreens)
      {
        // Only the timer path checks the pause flag, so manual Right presses still advance while
        // paused.
        if (paused[0]) return;
        GetNewImageIndex();
        currentImages[0] = Form1.images[nextImage];
        ShiftPreviousPaths(currentImages[0], 0);
        foreach (Bild2 b in windows)
          b.ShowImage(currentImages[0]);
      }
      else
      {
        for (int i = 0; i < windows.Count; i++)
        {
          // A separate random draw is made for every window, including paused ones, so running
          // screens usually get different images.
          GetNewImageIndex();
          if (!paused[i])
          {
            currentImages[i] = Form1.images[nextImage];
            windows[i].ShowImage(currentImages[i]);
            ShiftPreviousPaths(currentImages[i], i);
          }
        }
      }
    }

    private void ShiftPreviousPaths(string newPath, int window)
    {
      if (imageHistories[window].Count == 0)
      {
        imageHistories[window].Add(newPath);
      }
      else
      {
        imageHistories[window].Insert(0, newPath);
        if (imageHistories[window].Count > 100)
          imageHistories[window].RemoveAt(100);
      }
    }

    private void GetNewImageIndex()
    {
      try
      {
        // Gives a uniform index in [0, Count). If the call throws, nextImage keeps its previous
        // value.
        nextImage = random.Next(0, Form1.images.Count);
      }
      catch { }
    }

    private void Pause(object sender)
    {
      // Toggles the flag that GetNextImage() checks on each timer tick.
      if (!Conf.showDifferentImagesOnDifferentScreens)
        paused[0] = !paused[0];
      else if (sender is Bild2)
      {
        int index = windows.IndexOf(sender as Bild2);
        if (index < 0) return;
        paused[index] = !paused[index];
      }
    }
  }
}

/*
 * Carries the text of the progress message that SecurableTask passes with its ProgressUpdate
 * event.
 */
using System;

namespace Sage.MINOVIO.Security.Upgrade
{
  public class UpdateProgressEventArgs : EventArgs
  {
    string _currentItem;

    public UpdateProgressEventArgs( string currentItem )
    {
      _currentItem = currentItem;
    }

    public string CurrentItem
    {
      get { return _currentItem; }
      set { _currentItem = value; }
    }
  }
}

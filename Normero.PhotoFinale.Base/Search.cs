using System;
using System.IO;
using System.Collections.Generic;

using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Base
{
  public class Search
  {
    public Search()
    {
    }

    #region Methods

    public static bool IsValidLocation(DirectoryInfo directoryInfo, bool excludeSystemFolders)
    {
      try
      {
        string fullName = directoryInfo.FullName.ToLower();

        // First, look for locations we shouldn't return
        if (excludeSystemFolders)
        {
          if (fullName.IndexOf("program files") > -1 ||
            fullName.IndexOf("application") > -1 ||
            fullName.IndexOf("plus!") > -1 ||
            fullName.IndexOf("inetpub") > -1 ||
            fullName.IndexOf("sample") > -1 ||
            fullName.IndexOf("sdk") > -1 ||
            fullName.IndexOf("clipart") > -1 ||
            fullName.IndexOf("nativeimages") > -1)
            return false;
        }

        // These checks always apply, and they match substrings anywhere in the lower-cased path,
        // so "c:\attempts" fails on "temp".
        if (fullName.IndexOf("windows") > -1 ||
          fullName.IndexOf("system volume") > -1 ||
          fullName.IndexOf("recycler") > -1 ||
          fullName.IndexOf("recycled") > -1 ||
          fullName.IndexOf("start menu") > -1 ||
          fullName.IndexOf("i386") > -1 ||
          fullName.IndexOf("nethood") > -1 ||
          fullName.IndexOf("temp") > -1)
          return false;

        // Probes read access; an exception here (for example, access denied) is caught below and
        // the folder is rejected.
        directoryInfo.GetFiles("*.tst");

        // Passed all teh exclusion tests, this is a valie location
        return true;
      }
      catch (Exception ex)
      {
        Log.Exception(ex);
        return false;
      }
    }

    public static bool ContainsPhotos(DirectoryInfo directoryInfo, IList<FileFormatInfo> searchFormats, out long averagePhotoSize)
    {
      try
      {
        averagePhotoSize = 0;

        foreach (FileFormatInfo info in searchFormats)
        {
          // Grab the current extension for this type and go lok for the files
          // with that extension.  If found, calulate the average size of the
          // files, loop through the types, and keep the largest average.
          FileInfo[] results = directoryInfo.GetFiles("*" + info.Extension);
          if (results.Length > 0)
          {
            // Keeps the largest per-format average, not an overall one: 3 JPGs averaging 2000
            // bytes and 1 PNG of 5000 gives 5000.
            averagePhotoSize = Math.Max(averagePhotoSize,
              AveragePhotoSize(results));
            Log.Trace(info.Extension +
              " photo count: " + results.Length +
              ", average size: " + averagePhotoSize +
              ", Dir: " + directoryInfo.FullName);
          }
        }
        // Files that are all zero bytes give an average of 0 and count as no photos.
        if (averagePhotoSize > 0)
          return true;
      }
      catch (IOException) { }
      catch (Exception ex)
      {
        Log.Exception(ex);
      }
      // Reset so the out value is 0 whenever false is returned, including after a partial loop
      // that threw.
      averagePhotoSize = 0;
      return false;
    }

    protected static long AveragePhotoSize(FileInfo[] files)
    {
      long ave = 0;
      // calc ave of file sizes
      if (files.Length > 0)
      {
        foreach (FileInfo file in files)
          ave += file.Length;
        // Integer division truncates: sizes 3 and 4 average to 3.
        ave /= files.Length;
      }
      return (ave);
    }

    #endregion
  }
}

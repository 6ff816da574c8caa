/*
 * Reads a unit's PSC user file from the controller's system directory and returns the CheckSum
 * attribute of its first Seal element. Returns an empty string when no Seal element exists or it
 * has no attributes. Read and parse errors are logged in GetPSCChecksum and rethrown to the
 * caller.
 */
using System;
using System.Linq;
using DRAVEVIO.Robotics.Paint.Controller.IRC5;
using DRAVEVIO.Robotics.Paint.IO.FileServices;
using System.Xml.Linq;
using DRAVEVIO.Robotics.Paint.Logging;

namespace DRAVEVIO.Robotics.Paint.TPU.Screens.EPS
{
  public static class EPSConfiguration
  {
    private static string GetPSCFile(uint unitNo)
    {
      try {
        DRAVEVIO.Robotics.Paint.Controller.IRC5.Controller controller = TPU.Controller.GetController();
        string systemPath = controller.TranslatePath("%SYSTEM%");
        string fileName = string.Format("{0}/internal/OPTIONS/PSC/psc_user_{1}.sxml", systemPath, unitNo);

        byte[] fileBuffer = controller.FileServices.GetBytes(fileName);
        return System.Text.Encoding.UTF8.GetString(fileBuffer, 0, fileBuffer.Length);
      }
      catch (Exception) {
        throw;
      }
    }
    public static string GetPSCChecksum(uint pscUnitNo)
    {
      try {
        string pscFile = GetPSCFile(pscUnitNo);
        XDocument pscXML = XDocument.Parse(pscFile);
        // Seal is qualified with the root's default namespace, so it still matches when the file's
        // root declares a namespace.
        XElement element = pscXML.Descendants(pscXML.Root.GetDefaultNamespace() + "Seal").FirstOrDefault();
        if (element != null && element.HasAttributes) {
          return element.Attribute("CheckSum").Value;
        }
        return string.Empty;
      }
      catch (Exception exc) {
        Log.Exception(exc);
        throw;
      }
    }
  }
}

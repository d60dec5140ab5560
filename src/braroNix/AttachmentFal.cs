/*
 * Carries one attachment's name, path and raw bytes as a plain settable holder.
 */
namespace braroNix
{
  public class AttachmentFal
  {
    private string _filename;
    private byte[] _filedata;
    private string _filepath;

    public string filename
    {
      get
      {
        return this._filename;
      }
      set
      {
        this._filename = value;
      }
    }

    /// <summary>
    /// The getter hands out the stored array itself, so changes to its elements change the
    /// attachment data.
    /// </summary>
    public byte[] filedata
    {
      get
      {
        return this._filedata;
      }
      set
      {
        this._filedata = value;
      }
    }

    public string filepath
    {
      get
      {
        return this._filepath;
      }
      set
      {
        this._filepath = value;
      }
    }

    public AttachmentFal()
    {
      U0OWgB12C7HMsAjygF.nZbKPWiYFxaBWeJP7g.dDWjo9yzRQIxm();
    }
  }
}

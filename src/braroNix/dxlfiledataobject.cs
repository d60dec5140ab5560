/*
 * Gathers everything read for one document: its file name, document type, key/value nodes,
 * attachment entries and message bodies. It is a plain container. The constructor creates none of
 * the lists, so each property stays null until assigned, and callers must assign a list before
 * adding to it or looping over it.
 */
using System.Collections.Generic;

namespace braroNix
{
  public class dxlfiledataobject
  {
    private string _filename;
    private string _doctype;
    private List<NodeDataValue> _dxldata;
    private List<AttachmentRef> _attachmentref;
    private List<AttachmentFal> _attachments;
    private List<messageBody> _body;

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
    /// A free-form string with no check against known values.
    /// </summary>
    public string doctype
    {
      get
      {
        return this._doctype;
      }
      set
      {
        this._doctype = value;
      }
    }

    /// <summary>
    /// These are the nodes searched by getFieldValue.
    /// </summary>
    public List<NodeDataValue> dxldata
    {
      get
      {
        return this._dxldata;
      }
      set
      {
        this._dxldata = value;
      }
    }

    /// <summary>
    /// A list of AttachmentRef, a type with no members of its own.
    /// </summary>
    public List<AttachmentRef> attachmentref
    {
      get
      {
        return this._attachmentref;
      }
      set
      {
        this._attachmentref = value;
      }
    }

    /// <summary>
    /// The stored list is returned directly, so changes made through it are seen by every holder.
    /// </summary>
    public List<AttachmentFal> Attachments
    {
      get
      {
        return this._attachments;
      }
      set
      {
        this._attachments = value;
      }
    }

    /// <summary>
    /// Several bodies can be stored, each with its own type and encoding string.
    /// </summary>
    public List<messageBody> Body
    {
      get
      {
        return this._body;
      }
      set
      {
        this._body = value;
      }
    }

    public dxlfiledataobject()
    {
      U0OWgB12C7HMsAjygF.nZbKPWiYFxaBWeJP7g.dDWjo9yzRQIxm();
    }
  }
}

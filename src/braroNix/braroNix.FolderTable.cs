/*
 * Loads every entry of a named Notes view as a contact row into the mail grid, and also copies or
 * exports single Notes documents. UpdateFolderTable starts a fresh _FilterMailLinkList, walks the
 * view's entries in order and reads the contact items of each document into a MailLinkList. It
 * appends each row both to that list and to the ovlMail grid and advances two progress displays,
 * marshalling UI work onto the UI thread when called from another thread. convertXDLontoPST copies
 * a document into a new one in notesDatabase and saves both, while extactDXLBody exports a
 * document's Body through dxlExporter and returns the Body value parsed from that DXL.
 * UpdateFolderTable reports errors in message boxes; the other two swallow them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using System.IO.Compression;
using System.Net.Mail;

using Domino;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using braroNix.Properties;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Diagnostics.Eventing.Reader;
using Microsoft.Exchange.WebServices.Data;
using ThreadState = System.Threading.ThreadState;
using WinIO = System.IO;
using System.Management;
using System.Data.SQLite;
using System.Security.AccessControl;

namespace braroNix
{
    public partial class braroNix : System.Windows.Forms.Form
    {
        /// <summary>
        /// Get Mail Msg group by Folder/ create list and binding to mailter
        /// </summary>
        /// <param name="m_strFolder"></param>
        /// 
        private void UpdateFolderTable(string m_strFolder)
        {
            // The outer try catches failures outside the per-entry loop, such as a failing GetView
            // or AllEntries call, and reports them in a message box.
            try
            {
                // A new list is made only when the old one holds rows; an empty list is kept as
                // is. Either way each call starts from an empty _FilterMailLinkList, so rows from
                // a previously loaded folder never mix with this one.
                if (_FilterMailLinkList.Count > 0)
                    _FilterMailLinkList = new List<MailLinkList>();
               
                // With no open database the method does nothing and the grid and list keep their
                // state apart from the reset above.
                if (notesDatabase != null)
                {
                    // The folder name is used directly as the view name to open, and every entry
                    // of that view is read below.
                    NotesView v = notesDatabase.GetView(m_strFolder);
                    NotesViewEntryCollection ove;
                    NotesViewEntry entry;
                    //Populate the MailGrid
                    
                    ove = v.AllEntries;
                    
                    // tvwTree is only used to decide whether this code runs off the UI thread; the
                    // progress maximums are then set through its Invoke. Both branches do the same
                    // work: only views with more than 100 entries change the maximum, so a
                    // 50-entry view leaves pbbAction.Maximum at whatever value it already had.
                    if (tvwTree.InvokeRequired)
                    {
                        MethodInvoker m = delegate
                        {
                            if (ove.Count > 100)
                            {
                                pbbAction.Maximum = ove.Count;
                                objFrm.ProgressMaximumValue = ove.Count;
                            }
                        };
                        tvwTree.Invoke(m);
                    }
                    // set min-max progress
                    else if (ove.Count > 100)
                    {
                        pbbAction.Maximum = ove.Count;
                        objFrm.ProgressMaximumValue = ove.Count;
                    }
                    // Entries are fetched by 1-based position, so i runs from 1 up to and
                    // including ove.Count. The same i becomes the row number and the progress
                    // value, so with 250 entries the bars end at 250 out of a maximum of 250.
                    for (int i = 1; i <= ove.Count; i++)
                    {
                        // isStopped is checked once per entry, before the entry is read. Rows
                        // added before the stop stay in both the list and the grid.
                        if (isStopped)
                            break;
                        string m_MIMEcontent = "";
                        string txtplainbody = "";
                        // The per-entry try makes one bad entry cost only its own row: the error
                        // is shown in a message box and the loop goes on with i + 1.
                        try
                        {
                            entry = ove.GetNthEntry(i);
                            string ShortName = "";
                            string Cmp = "";
                            string Title_1 = "";
                            string Department = "";
                            string Location = "";
                            string Comment = "";
                            string Assistant = "";
                            string Manager = "";
                            string Spouse = "";
                            string Children = "";
                            string OfficePhoneNumber = "";
                            string OfficeFAXPhoneNumber = "";
                            string CellPhoneNumber = "";
                            string PhoneNumber_6 = "";
                            string PhoneNumber = "";
                            string HomeFAXPhoneNumber = "";
                            string WebSite = "";
                            string OfficeZIP = "";
                            string OfficeCountry = "";
                            string HomeZip = "";
                            string HomeCountry = "";
                            string Birthday = "";
                            string Form = "";
                            string HomeAddress = "";
                            string FullName = "";
                            string AreaCodeFromLoc = "";
                            string MiscPhone1 = "";
                            string MiscPhone2 = "";
                            string MiscPhone3 = "";
                            string PersPager = "";
                            string Anniversary = "";
                            string AltFullNameSort = "";
                            string MailDomain = "";
                            string MailSystem = "";
                            string NameDisplayPref = "";
                            string Title = "";
                            string Suffix = "";
                            string Categories = "";
                            string OfficeStreetAddress = "";
                            string OfficeCity = "";
                            string OfficeState = "";
                            string HomeAddressStreet = "";
                            string HomeCity = "";
                            string HomeState = "";
                            string FirstName = "";
                            string MiddleInitial = "";
                            string LastName = "";
                            string MailAddress = "";
                            string AltFullName = "";
                            string AltFullNameLanguage = "";
                            string InternetAddress = "";
                            string BusinessAddress = "";
                            string ContactDate = "";
                            string InternetAddressList = "";
                            // A null entry skips all reads, but a row is still built and added
                            // below, with every field empty and only its number set.
                            if (entry != null)
                            {
                                // The empty catch keeps whatever was read before the failing call.
                                // If the call for Department throws, ShortName, CompanyName and
                                // JobTitle keep their values, every later field stays empty, and
                                // the row is still added.
                                try
                                {
                                    NotesDocument contactDocument = entry.Document;
                                    // The first string of the Body item ends up in the row's body
                                    // field.
                                    m_MIMEcontent = GetFirstStringItem(contactDocument.GetItemValue("Body"));
                                    
                                    #region get contact info
                                    // Each field takes the first string of one named item. Most
                                    // item names match the field names, but CompanyName goes to
                                    // Cmp, JobTitle to Title_1, Zip and country to HomeZip and
                                    // HomeCountry, StreetAddress, City and State to the Home
                                    // fields, and Date to ContactDate.
                                    ShortName = GetFirstStringItem(contactDocument.GetItemValue("ShortName"));
                                    Cmp = GetFirstStringItem(contactDocument.GetItemValue("CompanyName"));
                                    Title_1 = GetFirstStringItem(contactDocument.GetItemValue("JobTitle"));
                                    Department = GetFirstStringItem(contactDocument.GetItemValue("Department"));
                                    Location = GetFirstStringItem(contactDocument.GetItemValue("Location"));
                                    Comment = GetFirstStringItem(contactDocument.GetItemValue("Comment"));
                                    Assistant = GetFirstStringItem(contactDocument.GetItemValue("Assistant"));
                                    Manager = GetFirstStringItem(contactDocument.GetItemValue("Manager"));
                                    Spouse = GetFirstStringItem(contactDocument.GetItemValue("Spouse"));
                                    Children = GetFirstStringItem(contactDocument.GetItemValue("Children"));
                                    OfficePhoneNumber = GetFirstStringItem(contactDocument.GetItemValue("OfficePhoneNumber"));
                                    OfficeFAXPhoneNumber = GetFirstStringItem(contactDocument.GetItemValue("OfficeFAXPhoneNumber"));
                                    CellPhoneNumber = GetFirstStringItem(contactDocument.GetItemValue("CellPhoneNumber"));
                                    PhoneNumber_6 = GetFirstStringItem(contactDocument.GetItemValue("PhoneNumber_6"));
                                    PhoneNumber = GetFirstStringItem(contactDocument.GetItemValue("PhoneNumber"));
                                    HomeFAXPhoneNumber = GetFirstStringItem(contactDocument.GetItemValue("HomeFAXPhoneNumber"));
                                    WebSite = GetFirstStringItem(contactDocument.GetItemValue("WebSite"));
                                    OfficeZIP = GetFirstStringItem(contactDocument.GetItemValue("OfficeZIP"));
                                    OfficeCountry = GetFirstStringItem(contactDocument.GetItemValue("OfficeCountry"));
                                    HomeZip = GetFirstStringItem(contactDocument.GetItemValue("Zip"));
                                    HomeCountry = GetFirstStringItem(contactDocument.GetItemValue("country"));
                                    Birthday = GetFirstStringItem(contactDocument.GetItemValue("Birthday"));
                                    Form = GetFirstStringItem(contactDocument.GetItemValue("Form"));
                                    HomeAddress = GetFirstStringItem(contactDocument.GetItemValue("HomeAddress"));
                                    FullName = GetFirstStringItem(contactDocument.GetItemValue("FullName"));

                                    AreaCodeFromLoc = GetFirstStringItem(contactDocument.GetItemValue("AreaCodeFromLoc"));
                                    MiscPhone1 = GetFirstStringItem(contactDocument.GetItemValue("MiscPhone1"));
                                    MiscPhone2 = GetFirstStringItem(contactDocument.GetItemValue("MiscPhone2"));
                                    MiscPhone3 = GetFirstStringItem(contactDocument.GetItemValue("MiscPhone3"));
                                    PersPager = GetFirstStringItem(contactDocument.GetItemValue("PersPager"));
                                    Anniversary = GetFirstStringItem(contactDocument.GetItemValue("Anniversary"));
                                    AltFullNameSort = GetFirstStringItem(contactDocument.GetItemValue("AltFullNameSort"));
                                    MailDomain = GetFirstStringItem(contactDocument.GetItemValue("MailDomain"));
                                    MailSystem = GetFirstStringItem(contactDocument.GetItemValue("MailSystem"));
                                    NameDisplayPref = GetFirstStringItem(contactDocument.GetItemValue("NameDisplayPref"));
                                    Title = GetFirstStringItem(contactDocument.GetItemValue("Title"));
                                    Suffix = GetFirstStringItem(contactDocument.GetItemValue("Suffix"));
                                    Categories = GetFirstStringItem(contactDocument.GetItemValue("Categories"));
                                    OfficeStreetAddress = GetFirstStringItem(contactDocument.GetItemValue("OfficeStreetAddress"));
                                    OfficeCity = GetFirstStringItem(contactDocument.GetItemValue("OfficeCity"));
                                    OfficeState = GetFirstStringItem(contactDocument.GetItemValue("OfficeState"));
                                    HomeAddressStreet = GetFirstStringItem(contactDocument.GetItemValue("StreetAddress"));
                                    HomeCity = GetFirstStringItem(contactDocument.GetItemValue("City"));
                                    HomeState = GetFirstStringItem(contactDocument.GetItemValue("State"));
                                    FirstName = GetFirstStringItem(contactDocument.GetItemValue("FirstName"));
                                    MiddleInitial = GetFirstStringItem(contactDocument.GetItemValue("MiddleInitial"));
                                    LastName = GetFirstStringItem(contactDocument.GetItemValue("LastName"));

                                    MailAddress = GetFirstStringItem(contactDocument.GetItemValue("MailAddress"));
                                    AltFullName = GetFirstStringItem(contactDocument.GetItemValue("AltFullName"));
                                    AltFullNameLanguage = GetFirstStringItem(contactDocument.GetItemValue("AltFullNameLanguage"));
                                    InternetAddress = GetFirstStringItem(contactDocument.GetItemValue("InternetAddress"));
                                    BusinessAddress = GetFirstStringItem(contactDocument.GetItemValue("BusinessAddress"));
                                    ContactDate = GetFirstStringItem(contactDocument.GetItemValue("Date"));
                                    InternetAddressList = "";


                                    if (contactDocument.HasEmbedded)
                                    {
                                        object[] items = contactDocument.Items;
                                        foreach (NotesItem m_item in items)
                                        {
                                            if (m_item.Name.Equals("InternetAddress"))
                                            {
                                                object[] val = m_item.Values;
                                                InternetAddressList = InternetAddressList + val[0].ToString() + ";";
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                catch(Exception Ex)
                                {
                                    
                                }
                            }
                            entry = null;
                            // FilterMailLinkList is a field, not a local. The delegate below reads it, and
                            // because Invoke waits for the delegate to finish, the delegate sees
                            // this pass's row and this pass's i.
                            FilterMailLinkList = new MailLinkList();
                            // szNo is the entry's 1-based position in the view, not an id stored
                            // in the document.
                            FilterMailLinkList.szNo = i;
                            // The sender column falls back to the first name when FullName is
                            // empty. A contact with FullName "" and FirstName "Ann" shows "Ann";
                            // one with both set shows the full name.
                            if (FullName == "")
                                FilterMailLinkList.szFrom = FirstName;
                            else
                                FilterMailLinkList.szFrom = FullName;
                            // The subject column of the grid carries the company name, the same
                            // value that also goes into CompanyName.
                            FilterMailLinkList.szSubject = Cmp;
                            FilterMailLinkList.ShortName = ShortName;
                            FilterMailLinkList.CompanyName = Cmp;
                            FilterMailLinkList.JobTitle = Title_1;
                            FilterMailLinkList.Department = Department;
                            FilterMailLinkList.Location = Location;
                            FilterMailLinkList.Comment = Comment;
                            FilterMailLinkList.Assistant = Assistant;
                            FilterMailLinkList.Manager = Manager;
                            FilterMailLinkList.Spouse = Spouse;
                            FilterMailLinkList.Children = Children;
                            FilterMailLinkList.OfficePhoneNumber = OfficePhoneNumber;
                            FilterMailLinkList.OfficeFAXPhoneNumber = OfficeFAXPhoneNumber;
                            FilterMailLinkList.CellPhoneNumber = CellPhoneNumber;
                            FilterMailLinkList.PhoneNumber_6 = PhoneNumber_6;
                            FilterMailLinkList.PhoneNumber = PhoneNumber;
                            FilterMailLinkList.HomeFAXPhoneNumber = HomeFAXPhoneNumber;
                            FilterMailLinkList.WebSite = WebSite;
                            FilterMailLinkList.OfficeZIP = OfficeZIP;
                            FilterMailLinkList.OfficeCountry = OfficeCountry;
                            // The Zip, country, StreetAddress, City and State fields of the row
                            // take the home values read above, restoring the document's own item
                            // names.
                            FilterMailLinkList.Zip = HomeZip;
                            FilterMailLinkList.country = HomeCountry;
                            FilterMailLinkList.Birthday = Birthday;
                            FilterMailLinkList.Form = Form;
                            FilterMailLinkList.HomeAddress = HomeAddress;
                            FilterMailLinkList.FullName = FullName;

                            FilterMailLinkList.AreaCodeFromLoc = AreaCodeFromLoc;
                            FilterMailLinkList.MiscPhone1 = MiscPhone1;
                            FilterMailLinkList.MiscPhone2 = MiscPhone2;
                            FilterMailLinkList.MiscPhone3 = MiscPhone3;
                            FilterMailLinkList.PersPager = PersPager;
                            FilterMailLinkList.Anniversary = Anniversary;
                            FilterMailLinkList.AltFullNameSort = AltFullNameSort;
                            FilterMailLinkList.MailDomain = MailDomain;
                            FilterMailLinkList.MailSystem = MailSystem;
                            FilterMailLinkList.NameDisplayPref = NameDisplayPref;
                            FilterMailLinkList.Title = Title;
                            FilterMailLinkList.Suffix = Suffix;
                            FilterMailLinkList.Categories = Categories;
                            FilterMailLinkList.OfficeStreetAddress = OfficeStreetAddress;
                            FilterMailLinkList.OfficeCity = OfficeCity;
                            FilterMailLinkList.OfficeState = OfficeState;
                            FilterMailLinkList.StreetAddress = HomeAddressStreet;
                            FilterMailLinkList.City = HomeCity;
                            FilterMailLinkList.State = HomeState;
                            FilterMailLinkList.FirstName = FirstName;
                            FilterMailLinkList.MiddleInitial = MiddleInitial;
                            FilterMailLinkList.LastName = LastName;

                            FilterMailLinkList.MailAddress = MailAddress;
                            FilterMailLinkList.AltFullName = AltFullName;
                            FilterMailLinkList.AltFullNameLanguage = AltFullNameLanguage;
                            FilterMailLinkList.InternetAddress = InternetAddress;
                            FilterMailLinkList.BusinessAddress = BusinessAddress;
                            FilterMailLinkList.body = m_MIMEcontent;
                            FilterMailLinkList.plainbody = txtplainbody;

                            FilterMailLinkList.szDate = ContactDate;
                            // Every contact row gets these same two fixed values in szTYPE and
                            // szATTSTAT.
                            FilterMailLinkList.szTYPE = "tstNullSafe";
                            FilterMailLinkList.szATTSTAT =  "c";
                            // The row goes into _FilterMailLinkList before the grid is touched, so
                            // if the UI update below throws, the row is already in the list but
                            // not in the grid.
                            _FilterMailLinkList.Add(FilterMailLinkList);

                            // Invoke blocks this worker until the UI thread has added the row and
                            // moved both progress values to i. The status text shows FullName,
                            // which is empty for contacts that only show their first name in the
                            // grid.
                            if (ovlMail.InvokeRequired)
                            {
                                MethodInvoker m = delegate
                                {
                                    ovlMail.AddObject(FilterMailLinkList);
                                    pbbAction.Value = i;
                                    objFrm.prStatus = FullName;
                                    objFrm.ProgressValue = i;
                                };
                                ovlMail.Invoke(m);
                            }
                            else
                            {
                                ovlMail.AddObject(FilterMailLinkList);
                                pbbAction.Value = i;
                                objFrm.prStatus = FullName;
                                objFrm.ProgressValue = i;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Shown once for each failing entry, so a view with many bad entries
                            // raises a message box for each of them before the loop ends.
                            MessageBox.Show(ex.Message.ToString());
                        }

                        
                    }
                }
            }
           catch(Exception ex)
    	    {
                
        		// Errors in the loop itself are caught per entry, so this box only appears for
        		// failures before or around it.
        		MessageBox.Show(ex.Message.ToString());
    		}
		}        

        /// <summary>
        /// Copies docSend into a new document in notesDatabase, computes and saves the copy, then
        /// saves docSend too. The empty catch ends the method silently on any failure, leaving
        /// every step already done in place, so the copy may exist and be saved while docSend is
        /// not.
        /// </summary>
        private void convertXDLontoPST(NotesDocument docSend)
        {
            try
            {
                // The new document is created in the same database as notesDatabase, and every item
                // of docSend is copied into it. The false argument tells CopyAllItems to add items
                // rather than replace them.
                NotesDocument newDocument = notesDatabase.CreateDocument(); //create a new document in the server mail file
                // ConvertMime is a session-wide setting and stays true after this method returns,
                // affecting later reads through the same session.
                session.ConvertMime = true;
                docSend.CopyAllItems(newDocument, false);
                
                // With both arguments false, the form's formulas run without data-type checks, and
                // a validation failure does not raise an error, so the save below still happens.
                newDocument.ComputeWithForm(false, false);
                
                // The arguments ask for a forced save, no response document, and marking the copy
                // as read.
                newDocument.Save(true, false, true);

                // The cast assumes Body is a rich text item. If Body is missing or of another
                // type, this step fails and the empty catch ends the method after the copy has
                // already been saved but before docSend is saved.
                NotesRichTextItem richTextItem = (NotesRichTextItem)docSend.GetFirstItem("Body");
                NotesRichTextNavigator richTextNavigator = richTextItem.CreateNavigator();
                // The navigator is only used to test for at least one file attachment in Body; the
                // result goes to the console and does not change what is saved.
                if (richTextNavigator.FindFirstElement(RT_ELEM.RTELEM_TYPE_FILEATTACHMENT))
                    Console.WriteLine("found attachment");

                // docSend is saved with the same flags as the copy, after the copy is already on
                // disk.
                docSend.Save(true, false, true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the Body content of doc as parsed from its DXL export, or an empty string when
        /// dxlExporter or notesDatabase is null, when no parsed node has the key Body, or when any
        /// step throws. A throwaway document that holds only a copy of Body is exported, so the DXL
        /// carries no other items of doc.
        /// </summary>
        public string extactDXLBody(NotesDocument doc)
        {
            string DXLstr = "";
            try
            {
                if (dxlExporter != null && notesDatabase != null)
                {
                    // The temporary document lives in notesDatabase and is deleted further below
                    // once its DXL has been parsed.
                    NotesDocument outDoc = notesDatabase.CreateDocument();
                    outDoc.CopyItem(doc.GetFirstItem("Body"), "Body");
                    string exportedDxl = dxlExporter.Export(outDoc);
                    // Only the exact declaration followed by a line feed is removed, so the parser
                    // gets the exported lines without that DOCTYPE line.
                    exportedDxl = exportedDxl.Replace("<!DOCTYPE dxl SYSTEM \"dxl.dtd\">\n","");                    
                    // Splitting on the line feed alone leaves any carriage return at the end of
                    // each line it hands to the parser.
                    string[] contents = exportedDxl.Split('\n');
                    NsfToPstConversion.DxlContentParser parser = new NsfToPstConversion.DxlContentParser();
                    dxlfiledataobject mappingcontent = parser.manageNoteContents(contents);
                    try
                    {
                        // Removal has its own try so that failing to delete the temporary document
                        // does not throw away a body that was already parsed.
                        outDoc.Remove(true);
                    }
                    catch
                    {
                    }
                    // The first node whose key is exactly Body wins; later nodes with that key are
                    // ignored because of the break.
                    if (mappingcontent != null)
                        if (mappingcontent.dxldata != null)
                            foreach (NodeDataValue nddv in mappingcontent.dxldata)
                            {
                                if (nddv.Key == "Body")
                                {
                                    DXLstr = nddv.Value;
                                    break;
                                }
                            }
                }
            }
            catch
            {
            }
            // DXLstr keeps its empty start value on every path that does not reach a Body node.
            return DXLstr;
        }
    }
}

/*
 * Fills the preview pane for one list entry. The header's strings go into the text boxes, and
 * nsfReader turns the entry into a MapiMessage. That message supplies the attachment list and the
 * page shown in wbrHTML. Attachments are written under tempFolder with names cleaned by
 * ToAttachmentFileName, and the body goes to a fixed file in the system temp folder. Contacts,
 * appointments and tasks get a field summary, saved as text and wrapped with the body in an iframe
 * on a generated page; other items show the body file directly. Files use fixed names, so each
 * preview overwrites the previous one's.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Domino;

namespace braroNix
{
	public partial class braroNix : Form
	{
		/// <summary>
		/// Turns an attachment name into one usable on disk: every character listed by
		/// Path.GetInvalidFileNameChars becomes '_', then surrounding whitespace is cut, so
		/// "a:b?.txt" becomes "a_b_.txt".
		/// </summary>
		private static string ToAttachmentFileName(string name)
		{
			StringBuilder stringBuilder = new StringBuilder(name);
			foreach (char oldChar in Path.GetInvalidFileNameChars())
			{
				stringBuilder.Replace(oldChar, '_');
			}
			string text = stringBuilder.ToString().Trim();
			// Dots are trimmed only for this test and the returned name keeps them, so ".cfg" is
			// returned as is, while ".", ".." or a name that was all whitespace yields "None".
			if (text.Trim('.').Length == 0)
			{
				return "None";
			}
			return text;
		}

		/// <summary>
		/// The header's own strings fill the text boxes before any conversion, so they appear even
		/// when the conversion returns null; in that case the attachment list stays empty and
		/// wbrHTML keeps whatever page it last showed.
		/// </summary>
		private void ShowMessagePreview(clsMessageHeader header)
		{
			txtFrom.Text = header.szFrom;
			txtSubject.Text = header.szSubject;
			txtDate.Text = header.szDate;
			txtToList.Text = header.szTO;
			txtCCList.Text = header.szCC;
			NotesViewEntry viewEntry = header.viewEntry;
			// The view entry kept in the header is what gets converted; a null result skips every
			// step below.
			MapiMessage message = nsfReader.convertMapiMessage(viewEntry);
			// Cleared before the null check, so items from the previously previewed message never
			// remain.
			lvwAttachment.Items.Clear();
			if (message != null)
			{
				string toList = "";
				string ccList = "";
				string bccList = "";
				string sender = "";
				// The sender is the display name alone, with " < address > " appended only when
				// the address is neither null nor empty.
				sender = message.SenderName;
				if (message.SenderEmailAddress != "" && message.SenderEmailAddress != null)
				{
					sender = sender + " < " + message.SenderEmailAddress + " > ";
				}
				// Recipients of each type are gathered as "Name < address >; " runs, so two To
				// recipients give "A < a@x >; B < b@x >; ". Any exception while reading recipients
				// ends the loop silently, keeping what was gathered up to that point.
				try
				{
					foreach (MapiRecipient recipient in message.Recipients)
					{
						if (recipient.RecipientType == MapiRecipientType.MAPI_TO)
						{
							toList = toList + recipient.DisplayName + " < " + recipient.EmailAddress + " >; ";
						}
						if (recipient.RecipientType == MapiRecipientType.MAPI_CC)
						{
							ccList = ccList + recipient.DisplayName + " < " + recipient.EmailAddress + " >; ";
						}
						if (recipient.RecipientType == MapiRecipientType.MAPI_BCC)
						{
							bccList = bccList + recipient.DisplayName + " < " + recipient.EmailAddress + " >; ";
						}
					}
				}
				catch
				{
				}
				if (message.Attachments.Count > 0)
				{
					foreach (MapiAttachment attachment in message.Attachments)
					{
						// Each attachment has its own try, so one that cannot be named, written or
						// given an icon is left out of the list while the others still appear.
						try
						{
							// The name falls back from FileName to LongFileName to DisplayName,
							// and to "None" when all three are null or empty.
							string attachmentName = attachment.FileName;
							if (string.IsNullOrEmpty(attachmentName))
							{
								attachmentName = attachment.LongFileName;
							}
							if (string.IsNullOrEmpty(attachmentName))
							{
								attachmentName = attachment.DisplayName;
							}
							if (string.IsNullOrEmpty(attachmentName))
							{
								attachmentName = "None";
							}
							// Only the path on disk uses the cleaned name; the list item below
							// shows the name as the message gave it, and its icon is taken from
							// the written file.
							string attachmentPath = GetUniqueFilePath(tempFolder, ToAttachmentFileName(attachmentName));
							WriteBytesToFile(attachmentPath, attachment.BinaryData);
							lvwAttachment.Items.Add(attachmentName, fileIconList.AddFileIcon(attachmentPath));
						}
						catch
						{
						}
					}
				}
				// Path.GetTempPath ends in a separator, so appending a bare file name gives a full
				// path; the fixed name means every preview overwrites the previous body.
				string bodyFile = Path.GetTempPath();
				// HTML bodies are written as they are and plain text goes to body.txt; any other
				// body type is taken as RTF, converted by ConvertRtfToHtml and shares the
				// body.html name.
				if (message.BodyType == BodyContentType.Html)
				{
					bodyFile += "body.html";
					File.WriteAllText(bodyFile, message.BodyHtml);
				}
				else if (message.BodyType == BodyContentType.PlainText)
				{
					bodyFile += "body.txt";
					File.WriteAllText(bodyFile, message.Body);
				}
				else
				{
					bodyFile += "body.html";
					File.WriteAllText(bodyFile, ConvertRtfToHtml(message.BodyRtf));
				}
				// The item kind comes from a case-insensitive substring test on MessageClass,
				// tried in the order contact, appointment, task. A class matching more than one
				// word takes the first matching branch, and anything else falls through to showing
				// the body file alone.
				if (message.MessageClass.ToLower().Contains("contact"))
				{
					// Each field is added as "Label: value<br>" only when non-empty, in the fixed
					// order below; once the text is HTML-encoded, these "<br>" marks are restored
					// as line breaks.
					string contactSummary = "";
					// The cast relies on the class test above having picked out a contact item.
					MapiContact mapiContact = (MapiContact)message.ToMapiMessageItem();
					string displayName = mapiContact.NameInfo.DisplayName;
					if (!string.IsNullOrEmpty(displayName))
					{
						contactSummary = contactSummary + "Display As: " + displayName + "<br>";
					}
					string companyName = mapiContact.ProfessionalInfo.CompanyName;
					if (!string.IsNullOrEmpty(companyName))
					{
						contactSummary = contactSummary + "Company: " + companyName + "<br>";
					}
					string departmentName = mapiContact.ProfessionalInfo.DepartmentName;
					if (!string.IsNullOrEmpty(departmentName))
					{
						contactSummary = contactSummary + "Department: " + departmentName + "<br>";
					}
					string managerName = mapiContact.ProfessionalInfo.ManagerName;
					if (!string.IsNullOrEmpty(managerName))
					{
						contactSummary = contactSummary + "Manager's Name: " + managerName + "<br>";
					}
					string officeLocation = mapiContact.ProfessionalInfo.OfficeLocation;
					if (!string.IsNullOrEmpty(officeLocation))
					{
						contactSummary = contactSummary + "Office Location: " + officeLocation + "<br>";
					}
					string profession = mapiContact.ProfessionalInfo.Profession;
					if (!string.IsNullOrEmpty(profession))
					{
						contactSummary = contactSummary + "Profession: " + profession + "<br>";
					}
					string title = mapiContact.ProfessionalInfo.Title;
					if (!string.IsNullOrEmpty(title))
					{
						contactSummary = contactSummary + "Job Title: " + title + "<br>";
					}
					string assistant = mapiContact.ProfessionalInfo.Assistant;
					if (!string.IsNullOrEmpty(assistant))
					{
						contactSummary = contactSummary + "Assistant's Name: " + assistant + "<br>";
					}
					string personalHomePage = mapiContact.PersonalInfo.PersonalHomePage;
					if (!string.IsNullOrEmpty(personalHomePage))
					{
						contactSummary = contactSummary + "Personal HomePage: " + personalHomePage + "<br>";
					}
					string businessHomePage = mapiContact.PersonalInfo.BusinessHomePage;
					if (!string.IsNullOrEmpty(businessHomePage))
					{
						contactSummary = contactSummary + "Business HomePage: " + businessHomePage + "<br>";
					}
					string spouseName = mapiContact.PersonalInfo.SpouseName;
					if (!string.IsNullOrEmpty(spouseName))
					{
						contactSummary = contactSummary + "Spouse's name: " + spouseName + "<br>";
					}
					// Each of the home, work and other addresses gives its full Address text and
					// then its separate parts, so a filled contact can list the same place both
					// ways.
					string homeAddress = mapiContact.PhysicalAddresses.HomeAddress.Address;
					if (!string.IsNullOrEmpty(homeAddress))
					{
						if (!string.IsNullOrEmpty(homeAddress))
						{
							contactSummary = contactSummary + "Home Address: " + homeAddress + "<br>";
						}
					}
					string homeCity = mapiContact.PhysicalAddresses.HomeAddress.City;
					if (!string.IsNullOrEmpty(homeCity))
					{
						contactSummary = contactSummary + "Home City: " + homeCity + "<br>";
					}
					string homeCountry = mapiContact.PhysicalAddresses.HomeAddress.Country;
					if (!string.IsNullOrEmpty(homeCountry))
					{
						contactSummary = contactSummary + "Home Country: " + homeCountry + "<br>";
					}
					string homeCountryCode = mapiContact.PhysicalAddresses.HomeAddress.CountryCode;
					if (!string.IsNullOrEmpty(homeCountryCode))
					{
						contactSummary = contactSummary + "Home Country Code: " + homeCountryCode + "<br>";
					}
					string homePostalCode = mapiContact.PhysicalAddresses.HomeAddress.PostalCode;
					if (!string.IsNullOrEmpty(homePostalCode))
					{
						contactSummary = contactSummary + "Home Postal Code: " + homePostalCode + "<br>";
					}
					string homePostOfficeBox = mapiContact.PhysicalAddresses.HomeAddress.PostOfficeBox;
					if (!string.IsNullOrEmpty(homePostOfficeBox))
					{
						contactSummary = contactSummary + "Home Post Office Box: " + homePostOfficeBox + "<br>";
					}
					string homeStateOrProvince = mapiContact.PhysicalAddresses.HomeAddress.StateOrProvince;
					if (!string.IsNullOrEmpty(homeStateOrProvince))
					{
						contactSummary = contactSummary + "Home State Or Province: " + homeStateOrProvince + "<br>";
					}
					string homeStreet = mapiContact.PhysicalAddresses.HomeAddress.Street;
					if (!string.IsNullOrEmpty(homeStreet))
					{
						contactSummary = contactSummary + "Home Street: " + homeStreet + "<br>";
					}
					string workAddress = mapiContact.PhysicalAddresses.WorkAddress.Address;
					if (!string.IsNullOrEmpty(workAddress))
					{
						if (!string.IsNullOrEmpty(workAddress))
						{
							contactSummary = contactSummary + "Work Address: " + workAddress + "<br>";
						}
					}
					string workCity = mapiContact.PhysicalAddresses.WorkAddress.City;
					if (!string.IsNullOrEmpty(workCity))
					{
						contactSummary = contactSummary + "Work City: " + workCity + "<br>";
					}
					string workCountry = mapiContact.PhysicalAddresses.WorkAddress.Country;
					if (!string.IsNullOrEmpty(workCountry))
					{
						contactSummary = contactSummary + "Work Country: " + workCountry + "<br>";
					}
					string workCountryCode = mapiContact.PhysicalAddresses.WorkAddress.CountryCode;
					if (!string.IsNullOrEmpty(workCountryCode))
					{
						contactSummary = contactSummary + "Work Country Code: " + workCountryCode + "<br>";
					}
					string workPostalCode = mapiContact.PhysicalAddresses.WorkAddress.PostalCode;
					if (!string.IsNullOrEmpty(workPostalCode))
					{
						contactSummary = contactSummary + "Work Postal Code: " + workPostalCode + "<br>";
					}
					string workPostOfficeBox = mapiContact.PhysicalAddresses.WorkAddress.PostOfficeBox;
					if (!string.IsNullOrEmpty(workPostOfficeBox))
					{
						contactSummary = contactSummary + "Work Post Office Box: " + workPostOfficeBox + "<br>";
					}
					string workStateOrProvince = mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince;
					if (!string.IsNullOrEmpty(workStateOrProvince))
					{
						contactSummary = contactSummary + "Work State Or Province: " + workStateOrProvince + "<br>";
					}
					string workStreet = mapiContact.PhysicalAddresses.WorkAddress.Street;
					if (!string.IsNullOrEmpty(workStreet))
					{
						contactSummary = contactSummary + "Work Street: " + workStreet + "<br>";
					}
					string otherAddress = mapiContact.PhysicalAddresses.OtherAddress.Address;
					if (!string.IsNullOrEmpty(otherAddress))
					{
						if (!string.IsNullOrEmpty(otherAddress))
						{
							contactSummary = contactSummary + "Other Address: " + otherAddress + "<br>";
						}
					}
					string otherCity = mapiContact.PhysicalAddresses.OtherAddress.City;
					if (!string.IsNullOrEmpty(otherCity))
					{
						contactSummary = contactSummary + "Other City: " + otherCity + "<br>";
					}
					string otherCountry = mapiContact.PhysicalAddresses.OtherAddress.Country;
					if (!string.IsNullOrEmpty(otherCountry))
					{
						contactSummary = contactSummary + "Other Country: " + otherCountry + "<br>";
					}
					string otherCountryCode = mapiContact.PhysicalAddresses.OtherAddress.CountryCode;
					if (!string.IsNullOrEmpty(otherCountryCode))
					{
						contactSummary = contactSummary + "Other Country Code: " + otherCountryCode + "<br>";
					}
					string otherPostalCode = mapiContact.PhysicalAddresses.OtherAddress.PostalCode;
					if (!string.IsNullOrEmpty(otherPostalCode))
					{
						contactSummary = contactSummary + "Other Postal Code: " + otherPostalCode + "<br>";
					}
					string otherPostOfficeBox = mapiContact.PhysicalAddresses.OtherAddress.PostOfficeBox;
					if (!string.IsNullOrEmpty(otherPostOfficeBox))
					{
						contactSummary = contactSummary + "Other Post Office Box: " + otherPostOfficeBox + "<br>";
					}
					string otherStateOrProvince = mapiContact.PhysicalAddresses.OtherAddress.StateOrProvince;
					if (!string.IsNullOrEmpty(otherStateOrProvince))
					{
						contactSummary = contactSummary + "Other State Or Province: " + otherStateOrProvince + "<br>";
					}
					string otherStreet = mapiContact.PhysicalAddresses.OtherAddress.Street;
					if (!string.IsNullOrEmpty(otherStreet))
					{
						contactSummary = contactSummary + "Other Street: " + otherStreet + "<br>";
					}
					// The three email slots each report display name then address, labelled
					// Primary, Second and Third.
					string email1DisplayName = mapiContact.ElectronicAddresses.Email1.DisplayName;
					if (!string.IsNullOrEmpty(email1DisplayName))
					{
						contactSummary = contactSummary + "Primary Email DisplayName: " + email1DisplayName + "<br>";
					}
					string email1Address = mapiContact.ElectronicAddresses.Email1.EmailAddress;
					if (!string.IsNullOrEmpty(email1Address))
					{
						contactSummary = contactSummary + "Primary Email Address: " + email1Address + "<br>";
					}
					string email2DisplayName = mapiContact.ElectronicAddresses.Email2.DisplayName;
					if (!string.IsNullOrEmpty(email2DisplayName))
					{
						contactSummary = contactSummary + "Second Email DisplayName: " + email2DisplayName + "<br>";
					}
					string email2Address = mapiContact.ElectronicAddresses.Email2.EmailAddress;
					if (!string.IsNullOrEmpty(email2Address))
					{
						contactSummary = contactSummary + "Second Email Address: " + email2Address + "<br>";
					}
					string email3DisplayName = mapiContact.ElectronicAddresses.Email3.DisplayName;
					if (!string.IsNullOrEmpty(email3DisplayName))
					{
						contactSummary = contactSummary + "Third Email DisplayName: " + email3DisplayName + "<br>";
					}
					string email3Address = mapiContact.ElectronicAddresses.Email3.EmailAddress;
					if (!string.IsNullOrEmpty(email3Address))
					{
						contactSummary = contactSummary + "Third Email Address: " + email3Address + "<br>";
					}
					// Telephone and fax numbers follow; the two fax numbers are read from
					// ElectronicAddresses rather than Telephones.
					string assistantTelephoneNumber = mapiContact.Telephones.AssistantTelephoneNumber;
					if (!string.IsNullOrEmpty(assistantTelephoneNumber))
					{
						contactSummary = contactSummary + "Assistant Phone Number: " + assistantTelephoneNumber + "<br>";
					}
					string business2TelephoneNumber = mapiContact.Telephones.Business2TelephoneNumber;
					if (!string.IsNullOrEmpty(business2TelephoneNumber))
					{
						contactSummary = contactSummary + "Assistant Work Phone Number: " + business2TelephoneNumber + "<br>";
					}
					string businessTelephoneNumber = mapiContact.Telephones.BusinessTelephoneNumber;
					if (!string.IsNullOrEmpty(businessTelephoneNumber))
					{
						contactSummary = contactSummary + "Work Phone Number: " + businessTelephoneNumber + "<br>";
					}
					string callbackTelephoneNumber = mapiContact.Telephones.CallbackTelephoneNumber;
					if (!string.IsNullOrEmpty(callbackTelephoneNumber))
					{
						contactSummary = contactSummary + "Call Back Phone Number: " + callbackTelephoneNumber + "<br>";
					}
					string homeFaxNumber = mapiContact.ElectronicAddresses.HomeFax.FaxNumber;
					if (!string.IsNullOrEmpty(homeFaxNumber))
					{
						contactSummary = contactSummary + "Personal Fax Number: " + homeFaxNumber + "<br>";
					}
					string businessFaxNumber = mapiContact.ElectronicAddresses.BusinessFax.FaxNumber;
					if (!string.IsNullOrEmpty(businessFaxNumber))
					{
						contactSummary = contactSummary + "Work Fax Number: " + businessFaxNumber + "<br>";
					}
					string carTelephoneNumber = mapiContact.Telephones.CarTelephoneNumber;
					if (!string.IsNullOrEmpty(carTelephoneNumber))
					{
						contactSummary = contactSummary + "Car Phone Number: " + carTelephoneNumber + "<br>";
					}
					string companyMainTelephoneNumber = mapiContact.Telephones.CompanyMainTelephoneNumber;
					if (!string.IsNullOrEmpty(companyMainTelephoneNumber))
					{
						contactSummary = contactSummary + "Company Phone Number: " + companyMainTelephoneNumber + "<br>";
					}
					string home2TelephoneNumber = mapiContact.Telephones.Home2TelephoneNumber;
					if (!string.IsNullOrEmpty(home2TelephoneNumber))
					{
						contactSummary = contactSummary + "Home 2 Telephone Number: " + home2TelephoneNumber + "<br>";
					}
					string homeTelephoneNumber = mapiContact.Telephones.HomeTelephoneNumber;
					if (!string.IsNullOrEmpty(homeTelephoneNumber))
					{
						contactSummary = contactSummary + "Home Phone: " + homeTelephoneNumber + "<br>";
					}
					string isdnNumber = mapiContact.Telephones.IsdnNumber;
					if (!string.IsNullOrEmpty(isdnNumber))
					{
						contactSummary = contactSummary + "ISDN Number: " + isdnNumber + "<br>";
					}
					string mobileTelephoneNumber = mapiContact.Telephones.MobileTelephoneNumber;
					if (!string.IsNullOrEmpty(mobileTelephoneNumber))
					{
						contactSummary = contactSummary + "Mobile Phone: " + mobileTelephoneNumber + "<br>";
					}
					string otherTelephoneNumber = mapiContact.Telephones.OtherTelephoneNumber;
					if (!string.IsNullOrEmpty(otherTelephoneNumber))
					{
						contactSummary = contactSummary + "Other Telephone Number: " + otherTelephoneNumber + "<br>";
					}
					string pagerTelephoneNumber = mapiContact.Telephones.PagerTelephoneNumber;
					if (!string.IsNullOrEmpty(pagerTelephoneNumber))
					{
						contactSummary = contactSummary + "Pager Number: " + pagerTelephoneNumber + "<br>";
					}
					string primaryTelephoneNumber = mapiContact.Telephones.PrimaryTelephoneNumber;
					if (!string.IsNullOrEmpty(primaryTelephoneNumber))
					{
						contactSummary = contactSummary + "Primary Phone: " + primaryTelephoneNumber + "<br>";
					}
					string radioTelephoneNumber = mapiContact.Telephones.RadioTelephoneNumber;
					if (!string.IsNullOrEmpty(radioTelephoneNumber))
					{
						contactSummary = contactSummary + "Radio Phone Number: " + radioTelephoneNumber + "<br>";
					}
					string telexNumber = mapiContact.Telephones.TelexNumber;
					if (!string.IsNullOrEmpty(telexNumber))
					{
						contactSummary = contactSummary + "Telex Number: " + telexNumber + "<br>";
					}
					string ttyTddPhoneNumber = mapiContact.Telephones.TtyTddPhoneNumber;
					if (!string.IsNullOrEmpty(ttyTddPhoneNumber))
					{
						contactSummary = contactSummary + "TTY/TDD Phone: " + ttyTddPhoneNumber + "<br>";
					}
					// Name parts come last, after the display name printed at the top of the
					// summary.
					string initials = mapiContact.NameInfo.Initials;
					if (!string.IsNullOrEmpty(initials))
					{
						contactSummary = contactSummary + "Initials: " + initials + "<br>";
					}
					string nickname = mapiContact.NameInfo.Nickname;
					if (!string.IsNullOrEmpty(nickname))
					{
						contactSummary = contactSummary + "Nick Name: " + nickname + "<br>";
					}
					string givenName = mapiContact.NameInfo.GivenName;
					if (!string.IsNullOrEmpty(givenName))
					{
						contactSummary = contactSummary + "First Name: " + givenName + "<br>";
					}
					string middleName = mapiContact.NameInfo.MiddleName;
					if (!string.IsNullOrEmpty(middleName))
					{
						contactSummary = contactSummary + "Middle Name: " + middleName + "<br>";
					}
					string surname = mapiContact.NameInfo.Surname;
					if (!string.IsNullOrEmpty(surname))
					{
						contactSummary = contactSummary + "Last Name: " + surname + "<br>";
					}
					// The summary is also saved as UTF-8 text under a fixed name in tempFolder,
					// deleting any older copy first. This write sits outside any try, so an
					// exception here leaves ShowMessagePreview before the page is built.
					string summaryFile = tempFolder + "INFO_010101.txt";
					if (File.Exists(summaryFile))
					{
						File.Delete(summaryFile);
					}
					using (StreamWriter streamWriter = new StreamWriter(summaryFile, append: false, Encoding.UTF8))
					{
						streamWriter.Write(contactSummary);
						streamWriter.Close();
					}
					string pagePath = "";
					string pageHtml = "" + "<html>\r\n";
					// HtmlEncode escapes the whole summary, and the Replace turns the encoded
					// separators back into real breaks, so "Company: A&B<br>" becomes "Company:
					// A&amp;B<br>". The body is not copied into the page; the iframe points at the
					// body file written earlier.
					pageHtml = pageHtml + "<head>\r\n<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\r\n" + "</head>\r\n<body>" + WebUtility.HtmlEncode(contactSummary).Replace("&lt;br&gt;", "<br>") + "\r\n" + "<iframe src=\"" + bodyFile + "\"></iframe>\r\n" + "</body>\r\n</html>";
					try
					{
						// The contact, appointment and task branches all use this page name, so
						// each preview replaces the last page.
						pagePath = tempFolder + "CONTACT_SAVE.html";
						if (File.Exists(pagePath))
						{
							File.Delete(pagePath);
						}
						using (StreamWriter streamWriter = new StreamWriter(pagePath, append: false, Encoding.UTF8))
						{
							streamWriter.Write(pageHtml);
							streamWriter.Close();
						}
					}
					catch
					{
					}
					// pagePath is set before the delete and write, so it is never empty after the
					// try; File.Exists is what skips navigation when the try failed and no page
					// file remains, leaving the previous page in view.
					if (pagePath != "" && File.Exists(pagePath))
					{
						// A Uri built from an absolute local path is a file URI, which the browser
						// control loads from disk.
						wbrHTML.Url = new Uri(pagePath);
					}
				}
				else if (message.MessageClass.ToLower().Contains("appointment"))
				{
					// Uses the same layout and files as the contact branch, with start and end
					// dates in their ToString form, then location and subject, the subject
					// labelled "Message".
					string appointmentSummary = "";
					MapiCalendar mapiCalendar = (MapiCalendar)message.ToMapiMessageItem();
					string startDate = mapiCalendar.StartDate.ToString();
					if (!string.IsNullOrEmpty(startDate))
					{
						appointmentSummary = appointmentSummary + "Start Date: " + startDate + "<br>";
					}
					string endDate = mapiCalendar.EndDate.ToString();
					if (!string.IsNullOrEmpty(endDate))
					{
						appointmentSummary = appointmentSummary + "End Date: " + endDate + "<br>";
					}
					if (mapiCalendar.Location != null)
					{
						string location = mapiCalendar.Location;
						if (!string.IsNullOrEmpty(location))
						{
							appointmentSummary = appointmentSummary + "Location: " + location + "<br>";
						}
					}
					if (mapiCalendar.Subject != null)
					{
						string subject = mapiCalendar.Subject;
						if (!string.IsNullOrEmpty(subject))
						{
							appointmentSummary = appointmentSummary + "Message: " + subject + "<br>";
						}
					}
					// Same summary and page file names as the contact branch, so whichever kind
					// was previewed last is what these files hold.
					string summaryFile = tempFolder + "INFO_010101.txt";
					if (File.Exists(summaryFile))
					{
						File.Delete(summaryFile);
					}
					using (StreamWriter streamWriter = new StreamWriter(summaryFile, append: false, Encoding.UTF8))
					{
						streamWriter.Write(appointmentSummary);
						streamWriter.Close();
					}
					string pagePath = "";
					string pageHtml = "" + "<html>\r\n";
					pageHtml = pageHtml + "<head>\r\n<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\r\n" + "</head>\r\n<body>" + WebUtility.HtmlEncode(appointmentSummary).Replace("&lt;br&gt;", "<br>") + "\r\n" + "<iframe src=\"" + bodyFile + "\"></iframe>\r\n" + "</body>\r\n</html>";
					try
					{
						pagePath = tempFolder + "CONTACT_SAVE.html";
						if (File.Exists(pagePath))
						{
							File.Delete(pagePath);
						}
						using (StreamWriter streamWriter = new StreamWriter(pagePath, append: false, Encoding.UTF8))
						{
							streamWriter.Write(pageHtml);
							streamWriter.Close();
						}
					}
					catch
					{
					}
					if (pagePath != "" && File.Exists(pagePath))
					{
						wbrHTML.Url = new Uri(pagePath);
					}
				}
				else if (message.MessageClass.ToLower().Contains("task"))
				{
					// Lists start date, due date and subject, then goes through the same write and
					// navigate steps as the other two kinds.
					string taskSummary = "";
					MapiTask mapiTask = (MapiTask)message.ToMapiMessageItem();
					string startDate = mapiTask.StartDate.ToString();
					if (!string.IsNullOrEmpty(startDate))
					{
						taskSummary = taskSummary + "Start Date: " + startDate + "<br>";
					}
					string dueDate = mapiTask.DueDate.ToString();
					if (!string.IsNullOrEmpty(dueDate))
					{
						taskSummary = taskSummary + "Due Date: " + dueDate + "<br>";
					}
					if (mapiTask.Subject != null)
					{
						string subject = mapiTask.Subject;
						if (!string.IsNullOrEmpty(subject))
						{
							taskSummary = taskSummary + "Message: " + subject + "<br>";
						}
					}
					string summaryFile = tempFolder + "INFO_010101.txt";
					if (File.Exists(summaryFile))
					{
						File.Delete(summaryFile);
					}
					using (StreamWriter streamWriter = new StreamWriter(summaryFile, append: false, Encoding.UTF8))
					{
						streamWriter.Write(taskSummary);
						streamWriter.Close();
					}
					string pagePath = "";
					string pageHtml = "" + "<html>\r\n";
					// The iframe again refers to bodyFile, so the task's own body shows beneath
					// its summary.
					pageHtml = pageHtml + "<head>\r\n<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\r\n" + "</head>\r\n<body>" + WebUtility.HtmlEncode(taskSummary).Replace("&lt;br&gt;", "<br>") + "\r\n" + "<iframe src=\"" + bodyFile + "\"></iframe>\r\n" + "</body>\r\n</html>";
					try
					{
						pagePath = tempFolder + "CONTACT_SAVE.html";
						if (File.Exists(pagePath))
						{
							File.Delete(pagePath);
						}
						using (StreamWriter streamWriter = new StreamWriter(pagePath, append: false, Encoding.UTF8))
						{
							streamWriter.Write(pageHtml);
							streamWriter.Close();
						}
					}
					catch
					{
					}
					// Same guard as the other branches: navigation happens only when the page file
					// exists.
					if (pagePath != "" && File.Exists(pagePath))
					{
						wbrHTML.Url = new Uri(pagePath);
					}
				}
				else if (bodyFile != "" && File.Exists(bodyFile))
				{
					// bodyFile always has a file name appended by this point, so the File.Exists
					// test above decides whether the browser moves to the body.
					wbrHTML.Url = new Uri(bodyFile);
				}
			}
		}
	}
}

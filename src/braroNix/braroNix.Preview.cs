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
		private static string ToAttachmentFileName(string name)
		{
			StringBuilder stringBuilder = new StringBuilder(name);
			foreach (char oldChar in Path.GetInvalidFileNameChars())
			{
				stringBuilder.Replace(oldChar, '_');
			}
			string text = stringBuilder.ToString().Trim();
			if (text.Trim('.').Length == 0)
			{
				return "None";
			}
			return text;
		}

		private void ShowMessagePreview(clsMessageHeader header)
		{
			txtFrom.Text = header.szFrom;
			txtSubject.Text = header.szSubject;
			txtDate.Text = header.szDate;
			txtToList.Text = header.szTO;
			txtCCList.Text = header.szCC;
			NotesViewEntry viewEntry = header.viewEntry;
			MapiMessage message = nsfReader.convertMapiMessage(viewEntry);
			lvwAttachment.Items.Clear();
			if (message != null)
			{
				string toList = "";
				string ccList = "";
				string bccList = "";
				string sender = "";
				sender = message.SenderName;
				if (message.SenderEmailAddress != "" && message.SenderEmailAddress != null)
				{
					sender = sender + " < " + message.SenderEmailAddress + " > ";
				}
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
						try
						{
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
							string attachmentPath = GetUniqueFilePath(tempFolder, ToAttachmentFileName(attachmentName));
							WriteBytesToFile(attachmentPath, attachment.BinaryData);
							lvwAttachment.Items.Add(attachmentName, fileIconList.AddFileIcon(attachmentPath));
						}
						catch
						{
						}
					}
				}
				string bodyFile = Path.GetTempPath();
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
				if (message.MessageClass.ToLower().Contains("contact"))
				{
					string contactSummary = "";
					MapiContact mapiContact = new MapiContact();
					mapiContact = (MapiContact)message.ToMapiMessageItem();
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
					string homeAddress = mapiContact.PhysicalAddresses.HomeAddress.Address;
					if (!string.IsNullOrEmpty(homeAddress))
					{
						if (!string.IsNullOrEmpty(homeAddress))
						{
							contactSummary = contactSummary + "Home Address: " + homeAddress + "<br>";
						}
					}
					string city = mapiContact.PhysicalAddresses.HomeAddress.City;
					if (!string.IsNullOrEmpty(city))
					{
						contactSummary = contactSummary + "Home City: " + city + "<br>";
					}
					string country = mapiContact.PhysicalAddresses.HomeAddress.Country;
					if (!string.IsNullOrEmpty(country))
					{
						contactSummary = contactSummary + "Home Country: " + country + "<br>";
					}
					string countryCode = mapiContact.PhysicalAddresses.HomeAddress.CountryCode;
					if (!string.IsNullOrEmpty(countryCode))
					{
						contactSummary = contactSummary + "Home Country Code: " + countryCode + "<br>";
					}
					string postalCode = mapiContact.PhysicalAddresses.HomeAddress.PostalCode;
					if (!string.IsNullOrEmpty(postalCode))
					{
						contactSummary = contactSummary + "Home Postal Code: " + postalCode + "<br>";
					}
					string postOfficeBox = mapiContact.PhysicalAddresses.HomeAddress.PostOfficeBox;
					if (!string.IsNullOrEmpty(postOfficeBox))
					{
						contactSummary = contactSummary + "Home Post Office Box: " + postOfficeBox + "<br>";
					}
					string stateOrProvince = mapiContact.PhysicalAddresses.HomeAddress.StateOrProvince;
					if (!string.IsNullOrEmpty(stateOrProvince))
					{
						contactSummary = contactSummary + "Home State Or Province: " + stateOrProvince + "<br>";
					}
					string street = mapiContact.PhysicalAddresses.HomeAddress.Street;
					if (!string.IsNullOrEmpty(street))
					{
						contactSummary = contactSummary + "Home Street: " + street + "<br>";
					}
					string workAddress = mapiContact.PhysicalAddresses.WorkAddress.Address;
					if (!string.IsNullOrEmpty(workAddress))
					{
						if (!string.IsNullOrEmpty(workAddress))
						{
							contactSummary = contactSummary + "Work Address: " + workAddress + "<br>";
						}
					}
					string city2 = mapiContact.PhysicalAddresses.WorkAddress.City;
					if (!string.IsNullOrEmpty(city2))
					{
						contactSummary = contactSummary + "Work City: " + city2 + "<br>";
					}
					string country2 = mapiContact.PhysicalAddresses.WorkAddress.Country;
					if (!string.IsNullOrEmpty(country2))
					{
						contactSummary = contactSummary + "Work Country: " + country2 + "<br>";
					}
					string countryCode2 = mapiContact.PhysicalAddresses.WorkAddress.CountryCode;
					if (!string.IsNullOrEmpty(countryCode2))
					{
						contactSummary = contactSummary + "Work Country Code: " + countryCode2 + "<br>";
					}
					string postalCode2 = mapiContact.PhysicalAddresses.WorkAddress.PostalCode;
					if (!string.IsNullOrEmpty(postalCode2))
					{
						contactSummary = contactSummary + "Work Postal Code: " + postalCode2 + "<br>";
					}
					string postOfficeBox2 = mapiContact.PhysicalAddresses.WorkAddress.PostOfficeBox;
					if (!string.IsNullOrEmpty(postOfficeBox2))
					{
						contactSummary = contactSummary + "Work Post Office Box: " + postOfficeBox2 + "<br>";
					}
					string stateOrProvince2 = mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince;
					if (!string.IsNullOrEmpty(stateOrProvince2))
					{
						contactSummary = contactSummary + "Work State Or Province: " + stateOrProvince2 + "<br>";
					}
					string street2 = mapiContact.PhysicalAddresses.WorkAddress.Street;
					if (!string.IsNullOrEmpty(street2))
					{
						contactSummary = contactSummary + "Work Street: " + street2 + "<br>";
					}
					string otherAddress = mapiContact.PhysicalAddresses.OtherAddress.Address;
					if (!string.IsNullOrEmpty(otherAddress))
					{
						if (!string.IsNullOrEmpty(otherAddress))
						{
							contactSummary = contactSummary + "Other Address: " + otherAddress + "<br>";
						}
					}
					string city3 = mapiContact.PhysicalAddresses.OtherAddress.City;
					if (!string.IsNullOrEmpty(city3))
					{
						contactSummary = contactSummary + "Other City: " + city3 + "<br>";
					}
					string country3 = mapiContact.PhysicalAddresses.OtherAddress.Country;
					if (!string.IsNullOrEmpty(country3))
					{
						contactSummary = contactSummary + "Other Country: " + country3 + "<br>";
					}
					string countryCode3 = mapiContact.PhysicalAddresses.OtherAddress.CountryCode;
					if (!string.IsNullOrEmpty(countryCode3))
					{
						contactSummary = contactSummary + "Other Country Code: " + countryCode3 + "<br>";
					}
					string postalCode3 = mapiContact.PhysicalAddresses.OtherAddress.PostalCode;
					if (!string.IsNullOrEmpty(postalCode3))
					{
						contactSummary = contactSummary + "Other Postal Code: " + postalCode3 + "<br>";
					}
					string postOfficeBox3 = mapiContact.PhysicalAddresses.OtherAddress.PostOfficeBox;
					if (!string.IsNullOrEmpty(postOfficeBox3))
					{
						contactSummary = contactSummary + "Other Post Office Box: " + postOfficeBox3 + "<br>";
					}
					string stateOrProvince3 = mapiContact.PhysicalAddresses.OtherAddress.StateOrProvince;
					if (!string.IsNullOrEmpty(stateOrProvince3))
					{
						contactSummary = contactSummary + "Other State Or Province: " + stateOrProvince3 + "<br>";
					}
					string street3 = mapiContact.PhysicalAddresses.OtherAddress.Street;
					if (!string.IsNullOrEmpty(street3))
					{
						contactSummary = contactSummary + "Other Street: " + street3 + "<br>";
					}
					string displayName2 = mapiContact.ElectronicAddresses.Email1.DisplayName;
					if (!string.IsNullOrEmpty(displayName2))
					{
						contactSummary = contactSummary + "Primary Email DisplayName: " + displayName2 + "<br>";
					}
					string emailAddress = mapiContact.ElectronicAddresses.Email1.EmailAddress;
					if (!string.IsNullOrEmpty(emailAddress))
					{
						contactSummary = contactSummary + "Primary Email Address: " + emailAddress + "<br>";
					}
					string displayName3 = mapiContact.ElectronicAddresses.Email2.DisplayName;
					if (!string.IsNullOrEmpty(displayName3))
					{
						contactSummary = contactSummary + "Second Email DisplayName: " + displayName3 + "<br>";
					}
					string emailAddress2 = mapiContact.ElectronicAddresses.Email2.EmailAddress;
					if (!string.IsNullOrEmpty(emailAddress2))
					{
						contactSummary = contactSummary + "Second Email Address: " + emailAddress2 + "<br>";
					}
					string displayName4 = mapiContact.ElectronicAddresses.Email3.DisplayName;
					if (!string.IsNullOrEmpty(displayName4))
					{
						contactSummary = contactSummary + "Third Email DisplayName: " + displayName4 + "<br>";
					}
					string emailAddress3 = mapiContact.ElectronicAddresses.Email3.EmailAddress;
					if (!string.IsNullOrEmpty(emailAddress3))
					{
						contactSummary = contactSummary + "Third Email Address: " + emailAddress3 + "<br>";
					}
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
					string faxNumber = mapiContact.ElectronicAddresses.HomeFax.FaxNumber;
					if (!string.IsNullOrEmpty(faxNumber))
					{
						contactSummary = contactSummary + "Personal Fax Number: " + faxNumber + "<br>";
					}
					string faxNumber2 = mapiContact.ElectronicAddresses.BusinessFax.FaxNumber;
					if (!string.IsNullOrEmpty(faxNumber2))
					{
						contactSummary = contactSummary + "Work Fax Number: " + faxNumber2 + "<br>";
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
					pageHtml = pageHtml + "<head>\r\n<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\r\n" + "</head>\r\n<body>" + WebUtility.HtmlEncode(contactSummary).Replace("&lt;br&gt;", "<br>") + "\r\n" + "<iframe src=\"" + bodyFile + "\"></iframe>\r\n" + "</body>\r\n</html>";
					try
					{
						pagePath = tempFolder + "CONTACT_SAVE.html";
						if (File.Exists(pagePath))
						{
							File.Delete(pagePath);
						}
						using (StreamWriter streamWriter2 = new StreamWriter(pagePath, append: false, Encoding.UTF8))
						{
							streamWriter2.Write(pageHtml);
							streamWriter2.Close();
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
				else if (message.MessageClass.ToLower().Contains("appointment"))
				{
					string appointmentSummary = "";
					MapiCalendar mapiCalendar = new MapiCalendar();
					mapiCalendar = (MapiCalendar)message.ToMapiMessageItem();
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
						string subject2 = mapiCalendar.Subject;
						if (!string.IsNullOrEmpty(subject2))
						{
							appointmentSummary = appointmentSummary + "Message: " + subject2 + "<br>";
						}
					}
					string summaryFile = tempFolder + "INFO_010101.txt";
					if (File.Exists(summaryFile))
					{
						File.Delete(summaryFile);
					}
					using (StreamWriter streamWriter3 = new StreamWriter(summaryFile, append: false, Encoding.UTF8))
					{
						streamWriter3.Write(appointmentSummary);
						streamWriter3.Close();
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
						using (StreamWriter streamWriter4 = new StreamWriter(pagePath, append: false, Encoding.UTF8))
						{
							streamWriter4.Write(pageHtml);
							streamWriter4.Close();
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
					string taskSummary = "";
					MapiTask mapiTask = new MapiTask();
					mapiTask = (MapiTask)message.ToMapiMessageItem();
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
						string subject3 = mapiTask.Subject;
						if (!string.IsNullOrEmpty(subject3))
						{
							taskSummary = taskSummary + "Message: " + subject3 + "<br>";
						}
					}
					string summaryFile = tempFolder + "INFO_010101.txt";
					if (File.Exists(summaryFile))
					{
						File.Delete(summaryFile);
					}
					using (StreamWriter streamWriter5 = new StreamWriter(summaryFile, append: false, Encoding.UTF8))
					{
						streamWriter5.Write(taskSummary);
						streamWriter5.Close();
					}
					string pagePath = "";
					string pageHtml = "" + "<html>\r\n";
					pageHtml = pageHtml + "<head>\r\n<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\r\n" + "</head>\r\n<body>" + WebUtility.HtmlEncode(taskSummary).Replace("&lt;br&gt;", "<br>") + "\r\n" + "<iframe src=\"" + bodyFile + "\"></iframe>\r\n" + "</body>\r\n</html>";
					try
					{
						pagePath = tempFolder + "CONTACT_SAVE.html";
						if (File.Exists(pagePath))
						{
							File.Delete(pagePath);
						}
						using (StreamWriter streamWriter6 = new StreamWriter(pagePath, append: false, Encoding.UTF8))
						{
							streamWriter6.Write(pageHtml);
							streamWriter6.Close();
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
				else if (bodyFile != "" && File.Exists(bodyFile))
				{
					wbrHTML.Url = new Uri(bodyFile);
				}
			}
		}
	}
}

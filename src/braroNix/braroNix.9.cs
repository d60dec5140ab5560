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

		private void ShowMessagePreview(clsMessageHeader e)
		{
			lblFrom.Text = e.szFrom;
			lblSubject.Text = e.szSubject;
			lblDate.Text = e.szDate;
			lblTo.Text = e.szTO;
			lblCc.Text = e.szCC;
			NotesViewEntry viewEntry = e.viewEntry;
			MapiMessage myMessege = nsfReader.convertMapiMessage(viewEntry);
			lvAttachments.Items.Clear();
			if (myMessege != null)
			{
				string text = "";
				string text2 = "";
				string text3 = "";
				string text4 = "";
				text4 = myMessege.SenderName;
				if (myMessege.SenderEmailAddress != "" && myMessege.SenderEmailAddress != null)
				{
					text4 = text4 + " < " + myMessege.SenderEmailAddress + " > ";
				}
				try
				{
					foreach (MapiRecipient recipient in myMessege.Recipients)
					{
						if (recipient.RecipientType == MapiRecipientType.MAPI_TO)
						{
							text = text + recipient.DisplayName + " < " + recipient.EmailAddress + " >; ";
						}
						if (recipient.RecipientType == MapiRecipientType.MAPI_CC)
						{
							text2 = text2 + recipient.DisplayName + " < " + recipient.EmailAddress + " >; ";
						}
						if (recipient.RecipientType == MapiRecipientType.MAPI_BCC)
						{
							text3 = text3 + recipient.DisplayName + " < " + recipient.EmailAddress + " >; ";
						}
					}
				}
				catch
				{
				}
				if (myMessege.Attachments.Count > 0)
				{
					foreach (MapiAttachment attachment2 in myMessege.Attachments)
					{
						try
						{
							string text5 = attachment2.FileName;
							if (string.IsNullOrEmpty(text5))
							{
								text5 = attachment2.LongFileName;
							}
							if (string.IsNullOrEmpty(text5))
							{
								text5 = attachment2.DisplayName;
							}
							if (string.IsNullOrEmpty(text5))
							{
								text5 = "None";
							}
							string text6 = GetUniqueFilePath(tempFolder, ToAttachmentFileName(text5));
							WriteBytesToFile(text6, attachment2.BinaryData);
							lvAttachments.Items.Add(text5, fileIconList.AddFileIcon(text6));
						}
						catch
						{
						}
					}
				}
				string text7 = Path.GetTempPath();
				if (myMessege.BodyType == BodyContentType.Html)
				{
					text7 += "body.html";
					File.WriteAllText(text7, myMessege.BodyHtml);
				}
				else if (myMessege.BodyType == BodyContentType.PlainText)
				{
					text7 += "body.txt";
					File.WriteAllText(text7, myMessege.Body);
				}
				else
				{
					text7 += "body.html";
					File.WriteAllText(text7, ConvertRtfToHtml(myMessege.BodyRtf));
				}
				if (myMessege.MessageClass.ToLower().Contains("contact"))
				{
					string text8 = "";
					MapiContact mapiContact = new MapiContact();
					mapiContact = (MapiContact)myMessege.ToMapiMessageItem();
					string displayName = mapiContact.NameInfo.DisplayName;
					if (!string.IsNullOrEmpty(displayName))
					{
						text8 = text8 + "Display As: " + displayName + "<br>";
					}
					string companyName = mapiContact.ProfessionalInfo.CompanyName;
					if (!string.IsNullOrEmpty(companyName))
					{
						text8 = text8 + "Company: " + companyName + "<br>";
					}
					string departmentName = mapiContact.ProfessionalInfo.DepartmentName;
					if (!string.IsNullOrEmpty(departmentName))
					{
						text8 = text8 + "Department: " + departmentName + "<br>";
					}
					string managerName = mapiContact.ProfessionalInfo.ManagerName;
					if (!string.IsNullOrEmpty(managerName))
					{
						text8 = text8 + "Manager's Name: " + managerName + "<br>";
					}
					string officeLocation = mapiContact.ProfessionalInfo.OfficeLocation;
					if (!string.IsNullOrEmpty(officeLocation))
					{
						text8 = text8 + "Office Location: " + officeLocation + "<br>";
					}
					string profession = mapiContact.ProfessionalInfo.Profession;
					if (!string.IsNullOrEmpty(profession))
					{
						text8 = text8 + "Profession: " + profession + "<br>";
					}
					string title = mapiContact.ProfessionalInfo.Title;
					if (!string.IsNullOrEmpty(title))
					{
						text8 = text8 + "Job Title: " + title + "<br>";
					}
					string assistant = mapiContact.ProfessionalInfo.Assistant;
					if (!string.IsNullOrEmpty(assistant))
					{
						text8 = text8 + "Assistant's Name: " + assistant + "<br>";
					}
					string personalHomePage = mapiContact.PersonalInfo.PersonalHomePage;
					if (!string.IsNullOrEmpty(personalHomePage))
					{
						text8 = text8 + "Personal HomePage: " + personalHomePage + "<br>";
					}
					string businessHomePage = mapiContact.PersonalInfo.BusinessHomePage;
					if (!string.IsNullOrEmpty(businessHomePage))
					{
						text8 = text8 + "Business HomePage: " + businessHomePage + "<br>";
					}
					string spouseName = mapiContact.PersonalInfo.SpouseName;
					if (!string.IsNullOrEmpty(spouseName))
					{
						text8 = text8 + "Spouse's name: " + spouseName + "<br>";
					}
					string text9 = mapiContact.PhysicalAddresses.HomeAddress.Address;
					if (!string.IsNullOrEmpty(text9))
					{
						if (!string.IsNullOrEmpty(text9))
						{
							text8 = text8 + "Home Address: " + text9 + "<br>";
						}
					}
					string city = mapiContact.PhysicalAddresses.HomeAddress.City;
					if (!string.IsNullOrEmpty(city))
					{
						text8 = text8 + "Home City: " + city + "<br>";
					}
					string country = mapiContact.PhysicalAddresses.HomeAddress.Country;
					if (!string.IsNullOrEmpty(country))
					{
						text8 = text8 + "Home Country: " + country + "<br>";
					}
					string countryCode = mapiContact.PhysicalAddresses.HomeAddress.CountryCode;
					if (!string.IsNullOrEmpty(countryCode))
					{
						text8 = text8 + "Home Country Code: " + countryCode + "<br>";
					}
					string postalCode = mapiContact.PhysicalAddresses.HomeAddress.PostalCode;
					if (!string.IsNullOrEmpty(postalCode))
					{
						text8 = text8 + "Home Postal Code: " + postalCode + "<br>";
					}
					string postOfficeBox = mapiContact.PhysicalAddresses.HomeAddress.PostOfficeBox;
					if (!string.IsNullOrEmpty(postOfficeBox))
					{
						text8 = text8 + "Home Post Office Box: " + postOfficeBox + "<br>";
					}
					string stateOrProvince = mapiContact.PhysicalAddresses.HomeAddress.StateOrProvince;
					if (!string.IsNullOrEmpty(stateOrProvince))
					{
						text8 = text8 + "Home State Or Province: " + stateOrProvince + "<br>";
					}
					string street = mapiContact.PhysicalAddresses.HomeAddress.Street;
					if (!string.IsNullOrEmpty(street))
					{
						text8 = text8 + "Home Street: " + street + "<br>";
					}
					string value = mapiContact.PhysicalAddresses.WorkAddress.Address;
					if (!string.IsNullOrEmpty(value))
					{
						if (!string.IsNullOrEmpty(value))
						{
							text8 = text8 + "Work Address: " + value + "<br>";
						}
					}
					string city2 = mapiContact.PhysicalAddresses.WorkAddress.City;
					if (!string.IsNullOrEmpty(city2))
					{
						text8 = text8 + "Work City: " + city2 + "<br>";
					}
					string country2 = mapiContact.PhysicalAddresses.WorkAddress.Country;
					if (!string.IsNullOrEmpty(country2))
					{
						text8 = text8 + "Work Country: " + country2 + "<br>";
					}
					string countryCode2 = mapiContact.PhysicalAddresses.WorkAddress.CountryCode;
					if (!string.IsNullOrEmpty(countryCode2))
					{
						text8 = text8 + "Work Country Code: " + countryCode2 + "<br>";
					}
					string postalCode2 = mapiContact.PhysicalAddresses.WorkAddress.PostalCode;
					if (!string.IsNullOrEmpty(postalCode2))
					{
						text8 = text8 + "Work Postal Code: " + postalCode2 + "<br>";
					}
					string postOfficeBox2 = mapiContact.PhysicalAddresses.WorkAddress.PostOfficeBox;
					if (!string.IsNullOrEmpty(postOfficeBox2))
					{
						text8 = text8 + "Work Post Office Box: " + postOfficeBox2 + "<br>";
					}
					string stateOrProvince2 = mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince;
					if (!string.IsNullOrEmpty(stateOrProvince2))
					{
						text8 = text8 + "Work State Or Province: " + stateOrProvince2 + "<br>";
					}
					string street2 = mapiContact.PhysicalAddresses.WorkAddress.Street;
					if (!string.IsNullOrEmpty(street2))
					{
						text8 = text8 + "Work Street: " + street2 + "<br>";
					}
					string value2 = mapiContact.PhysicalAddresses.OtherAddress.Address;
					if (!string.IsNullOrEmpty(value2))
					{
						if (!string.IsNullOrEmpty(value2))
						{
							text8 = text8 + "Other Address: " + value2 + "<br>";
						}
					}
					string city3 = mapiContact.PhysicalAddresses.OtherAddress.City;
					if (!string.IsNullOrEmpty(city3))
					{
						text8 = text8 + "Other City: " + city3 + "<br>";
					}
					string country3 = mapiContact.PhysicalAddresses.OtherAddress.Country;
					if (!string.IsNullOrEmpty(country3))
					{
						text8 = text8 + "Other Country: " + country3 + "<br>";
					}
					string countryCode3 = mapiContact.PhysicalAddresses.OtherAddress.CountryCode;
					if (!string.IsNullOrEmpty(countryCode3))
					{
						text8 = text8 + "Other Country Code: " + countryCode3 + "<br>";
					}
					string postalCode3 = mapiContact.PhysicalAddresses.OtherAddress.PostalCode;
					if (!string.IsNullOrEmpty(postalCode3))
					{
						text8 = text8 + "Other Postal Code: " + postalCode3 + "<br>";
					}
					string postOfficeBox3 = mapiContact.PhysicalAddresses.OtherAddress.PostOfficeBox;
					if (!string.IsNullOrEmpty(postOfficeBox3))
					{
						text8 = text8 + "Other Post Office Box: " + postOfficeBox3 + "<br>";
					}
					string stateOrProvince3 = mapiContact.PhysicalAddresses.OtherAddress.StateOrProvince;
					if (!string.IsNullOrEmpty(stateOrProvince3))
					{
						text8 = text8 + "Other State Or Province: " + stateOrProvince3 + "<br>";
					}
					string street3 = mapiContact.PhysicalAddresses.OtherAddress.Street;
					if (!string.IsNullOrEmpty(street3))
					{
						text8 = text8 + "Other Street: " + street3 + "<br>";
					}
					string displayName2 = mapiContact.ElectronicAddresses.Email1.DisplayName;
					if (!string.IsNullOrEmpty(displayName2))
					{
						text8 = text8 + "Primary Email DisplayName: " + displayName2 + "<br>";
					}
					string emailAddress = mapiContact.ElectronicAddresses.Email1.EmailAddress;
					if (!string.IsNullOrEmpty(emailAddress))
					{
						text8 = text8 + "Primary Email Address: " + emailAddress + "<br>";
					}
					string displayName3 = mapiContact.ElectronicAddresses.Email2.DisplayName;
					if (!string.IsNullOrEmpty(displayName3))
					{
						text8 = text8 + "Second Email DisplayName: " + displayName3 + "<br>";
					}
					string emailAddress2 = mapiContact.ElectronicAddresses.Email2.EmailAddress;
					if (!string.IsNullOrEmpty(emailAddress2))
					{
						text8 = text8 + "Second Email Address: " + emailAddress2 + "<br>";
					}
					string displayName4 = mapiContact.ElectronicAddresses.Email3.DisplayName;
					if (!string.IsNullOrEmpty(displayName4))
					{
						text8 = text8 + "Third Email DisplayName: " + displayName4 + "<br>";
					}
					string emailAddress3 = mapiContact.ElectronicAddresses.Email3.EmailAddress;
					if (!string.IsNullOrEmpty(emailAddress3))
					{
						text8 = text8 + "Third Email Address: " + emailAddress3 + "<br>";
					}
					string assistantTelephoneNumber = mapiContact.Telephones.AssistantTelephoneNumber;
					if (!string.IsNullOrEmpty(assistantTelephoneNumber))
					{
						text8 = text8 + "Assistant Phone Number: " + assistantTelephoneNumber + "<br>";
					}
					string business2TelephoneNumber = mapiContact.Telephones.Business2TelephoneNumber;
					if (!string.IsNullOrEmpty(business2TelephoneNumber))
					{
						text8 = text8 + "Assistant Work Phone Number: " + business2TelephoneNumber + "<br>";
					}
					string businessTelephoneNumber = mapiContact.Telephones.BusinessTelephoneNumber;
					if (!string.IsNullOrEmpty(businessTelephoneNumber))
					{
						text8 = text8 + "Work Phone Number: " + businessTelephoneNumber + "<br>";
					}
					string callbackTelephoneNumber = mapiContact.Telephones.CallbackTelephoneNumber;
					if (!string.IsNullOrEmpty(callbackTelephoneNumber))
					{
						text8 = text8 + "Call Back Phone Number: " + callbackTelephoneNumber + "<br>";
					}
					string faxNumber = mapiContact.ElectronicAddresses.HomeFax.FaxNumber;
					if (!string.IsNullOrEmpty(faxNumber))
					{
						text8 = text8 + "Personal Fax Number: " + faxNumber + "<br>";
					}
					string faxNumber2 = mapiContact.ElectronicAddresses.BusinessFax.FaxNumber;
					if (!string.IsNullOrEmpty(faxNumber2))
					{
						text8 = text8 + "Work Fax Number: " + faxNumber2 + "<br>";
					}
					string carTelephoneNumber = mapiContact.Telephones.CarTelephoneNumber;
					if (!string.IsNullOrEmpty(carTelephoneNumber))
					{
						text8 = text8 + "Car Phone Number: " + carTelephoneNumber + "<br>";
					}
					string companyMainTelephoneNumber = mapiContact.Telephones.CompanyMainTelephoneNumber;
					if (!string.IsNullOrEmpty(companyMainTelephoneNumber))
					{
						text8 = text8 + "Company Phone Number: " + companyMainTelephoneNumber + "<br>";
					}
					string home2TelephoneNumber = mapiContact.Telephones.Home2TelephoneNumber;
					if (!string.IsNullOrEmpty(home2TelephoneNumber))
					{
						text8 = text8 + "Home 2 Telephone Number: " + home2TelephoneNumber + "<br>";
					}
					string homeTelephoneNumber = mapiContact.Telephones.HomeTelephoneNumber;
					if (!string.IsNullOrEmpty(homeTelephoneNumber))
					{
						text8 = text8 + "Home Phone: " + homeTelephoneNumber + "<br>";
					}
					string isdnNumber = mapiContact.Telephones.IsdnNumber;
					if (!string.IsNullOrEmpty(isdnNumber))
					{
						text8 = text8 + "ISDN Number: " + isdnNumber + "<br>";
					}
					string mobileTelephoneNumber = mapiContact.Telephones.MobileTelephoneNumber;
					if (!string.IsNullOrEmpty(mobileTelephoneNumber))
					{
						text8 = text8 + "Mobile Phone: " + mobileTelephoneNumber + "<br>";
					}
					string otherTelephoneNumber = mapiContact.Telephones.OtherTelephoneNumber;
					if (!string.IsNullOrEmpty(otherTelephoneNumber))
					{
						text8 = text8 + "Other Telephone Number: " + otherTelephoneNumber + "<br>";
					}
					string pagerTelephoneNumber = mapiContact.Telephones.PagerTelephoneNumber;
					if (!string.IsNullOrEmpty(pagerTelephoneNumber))
					{
						text8 = text8 + "Pager Number: " + pagerTelephoneNumber + "<br>";
					}
					string primaryTelephoneNumber = mapiContact.Telephones.PrimaryTelephoneNumber;
					if (!string.IsNullOrEmpty(primaryTelephoneNumber))
					{
						text8 = text8 + "Primary Phone: " + primaryTelephoneNumber + "<br>";
					}
					string radioTelephoneNumber = mapiContact.Telephones.RadioTelephoneNumber;
					if (!string.IsNullOrEmpty(radioTelephoneNumber))
					{
						text8 = text8 + "Radio Phone Number: " + radioTelephoneNumber + "<br>";
					}
					string telexNumber = mapiContact.Telephones.TelexNumber;
					if (!string.IsNullOrEmpty(telexNumber))
					{
						text8 = text8 + "Telex Number: " + telexNumber + "<br>";
					}
					string ttyTddPhoneNumber = mapiContact.Telephones.TtyTddPhoneNumber;
					if (!string.IsNullOrEmpty(ttyTddPhoneNumber))
					{
						text8 = text8 + "TTY/TDD Phone: " + ttyTddPhoneNumber + "<br>";
					}
					string initials = mapiContact.NameInfo.Initials;
					if (!string.IsNullOrEmpty(initials))
					{
						text8 = text8 + "Initials: " + initials + "<br>";
					}
					string nickname = mapiContact.NameInfo.Nickname;
					if (!string.IsNullOrEmpty(nickname))
					{
						text8 = text8 + "Nick Name: " + nickname + "<br>";
					}
					string givenName = mapiContact.NameInfo.GivenName;
					if (!string.IsNullOrEmpty(givenName))
					{
						text8 = text8 + "First Name: " + givenName + "<br>";
					}
					string middleName = mapiContact.NameInfo.MiddleName;
					if (!string.IsNullOrEmpty(middleName))
					{
						text8 = text8 + "Middle Name: " + middleName + "<br>";
					}
					string surname = mapiContact.NameInfo.Surname;
					if (!string.IsNullOrEmpty(surname))
					{
						text8 = text8 + "Last Name: " + surname + "<br>";
					}
					string fileName = tempFolder + "INFO_010101.txt";
					if (File.Exists(fileName))
					{
						File.Delete(fileName);
					}
					using (StreamWriter streamWriter = new StreamWriter(fileName, append: false, Encoding.UTF8))
					{
						streamWriter.Write(text8);
						streamWriter.Close();
					}
					string text10 = "";
					string text11 = "" + "<html>\r\n";
					text11 = text11 + "<head>\r\n<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\r\n" + "</head>\r\n<body>" + WebUtility.HtmlEncode(text8).Replace("&lt;br&gt;", "<br>") + "\r\n" + "<iframe src=\"" + text7 + "\"></iframe>\r\n" + "</body>\r\n</html>";
					try
					{
						text10 = tempFolder + "CONTACT_SAVE.html";
						if (File.Exists(text10))
						{
							File.Delete(text10);
						}
						using (StreamWriter streamWriter2 = new StreamWriter(text10, append: false, Encoding.UTF8))
						{
							streamWriter2.Write(text11);
							streamWriter2.Close();
						}
					}
					catch
					{
					}
					if (text10 != "" && File.Exists(text10))
					{
						webBrowserPreview.Url = new Uri(text10);
					}
				}
				else if (myMessege.MessageClass.ToLower().Contains("appointment"))
				{
					string text12 = "";
					MapiCalendar mapiCalendar = new MapiCalendar();
					mapiCalendar = (MapiCalendar)myMessege.ToMapiMessageItem();
					string text13 = mapiCalendar.StartDate.ToString();
					if (!string.IsNullOrEmpty(text13))
					{
						text12 = text12 + "Start Date: " + text13 + "<br>";
					}
					string text14 = mapiCalendar.EndDate.ToString();
					if (!string.IsNullOrEmpty(text14))
					{
						text12 = text12 + "End Date: " + text14 + "<br>";
					}
					if (mapiCalendar.Location != null)
					{
						string location = mapiCalendar.Location;
						if (!string.IsNullOrEmpty(location))
						{
							text12 = text12 + "Location: " + location + "<br>";
						}
					}
					if (mapiCalendar.Subject != null)
					{
						string subject2 = mapiCalendar.Subject;
						if (!string.IsNullOrEmpty(subject2))
						{
							text12 = text12 + "Message: " + subject2 + "<br>";
						}
					}
					string fileName2 = tempFolder + "INFO_010101.txt";
					if (File.Exists(fileName2))
					{
						File.Delete(fileName2);
					}
					using (StreamWriter streamWriter3 = new StreamWriter(fileName2, append: false, Encoding.UTF8))
					{
						streamWriter3.Write(text12);
						streamWriter3.Close();
					}
					string text15 = "";
					string text16 = "" + "<html>\r\n";
					text16 = text16 + "<head>\r\n<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\r\n" + "</head>\r\n<body>" + WebUtility.HtmlEncode(text12).Replace("&lt;br&gt;", "<br>") + "\r\n" + "<iframe src=\"" + text7 + "\"></iframe>\r\n" + "</body>\r\n</html>";
					try
					{
						text15 = tempFolder + "CONTACT_SAVE.html";
						if (File.Exists(text15))
						{
							File.Delete(text15);
						}
						using (StreamWriter streamWriter4 = new StreamWriter(text15, append: false, Encoding.UTF8))
						{
							streamWriter4.Write(text16);
							streamWriter4.Close();
						}
					}
					catch
					{
					}
					if (text15 != "" && File.Exists(text15))
					{
						webBrowserPreview.Url = new Uri(text15);
					}
				}
				else if (myMessege.MessageClass.ToLower().Contains("task"))
				{
					string text17 = "";
					MapiTask mapiTask = new MapiTask();
					mapiTask = (MapiTask)myMessege.ToMapiMessageItem();
					string text18 = mapiTask.StartDate.ToString();
					if (!string.IsNullOrEmpty(text18))
					{
						text17 = text17 + "Start Date: " + text18 + "<br>";
					}
					string text19 = mapiTask.DueDate.ToString();
					if (!string.IsNullOrEmpty(text19))
					{
						text17 = text17 + "Due Date: " + text19 + "<br>";
					}
					if (mapiTask.Subject != null)
					{
						string subject3 = mapiTask.Subject;
						if (!string.IsNullOrEmpty(subject3))
						{
							text17 = text17 + "Message: " + subject3 + "<br>";
						}
					}
					string fileName3 = tempFolder + "INFO_010101.txt";
					if (File.Exists(fileName3))
					{
						File.Delete(fileName3);
					}
					using (StreamWriter streamWriter5 = new StreamWriter(fileName3, append: false, Encoding.UTF8))
					{
						streamWriter5.Write(text17);
						streamWriter5.Close();
					}
					string text20 = "";
					string text21 = "" + "<html>\r\n";
					text21 = text21 + "<head>\r\n<meta http-equiv='Content-Type' content='text/html; charset=UTF-8' />\r\n" + "</head>\r\n<body>" + WebUtility.HtmlEncode(text17).Replace("&lt;br&gt;", "<br>") + "\r\n" + "<iframe src=\"" + text7 + "\"></iframe>\r\n" + "</body>\r\n</html>";
					try
					{
						text20 = tempFolder + "CONTACT_SAVE.html";
						if (File.Exists(text20))
						{
							File.Delete(text20);
						}
						using (StreamWriter streamWriter6 = new StreamWriter(text20, append: false, Encoding.UTF8))
						{
							streamWriter6.Write(text21);
							streamWriter6.Close();
						}
					}
					catch
					{
					}
					if (text20 != "" && File.Exists(text20))
					{
						webBrowserPreview.Url = new Uri(text20);
					}
				}
				else if (text7 != "" && File.Exists(text7))
				{
					webBrowserPreview.Url = new Uri(text7);
				}
			}
		}
	}
}

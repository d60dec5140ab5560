/*
 * Holds one record's values as plain mutable properties: message header strings, two body strings,
 * a list of attachment entries, date, time-zone and location strings, and a long set of person and
 * address strings, along with a small type that pairs a file name with a path. No member computes,
 * validates or converts anything, since every setter stores the value as given and every getter
 * hands it back unchanged. Whatever code fills an instance decides what each string holds and in
 * what format. Callers build an instance with the parameterless constructor and set only the
 * properties they need, and unset members keep their default values.
 */
using System.Collections.Generic;

namespace braroNix
{
    /// <summary>
    /// A new instance has every string property null, szNo at 0 and List_Attachment null, because
    /// neither the constructor nor any field initializer assigns a value. Code that reads any
    /// property must handle null for members the filler never set. Setters accept null and any
    /// text, so a property can be cleared back to its starting state by assigning null.
    /// </summary>
    public class MailLinkList
    {
        private int szNo_;
        private string szFrom_;
        private string szTo_;
        private string szCc_;
        private string szBcc_;
        private string szSubject_;
        private string szDate_;
        private string szATTSTAT_;
        private string body_;
        private string plainbody_;
        private string szTYPE_;
        /// <summary>
        /// Stores the reference passed to the setter, not a copy, so items the caller adds to or
        /// removes from that same list after assigning it show up here too. Until something assigns
        /// a list, calling List_Attachment.Add throws a NullReferenceException, so the filler has
        /// to create and assign the list before adding entries.
        /// </summary>
        private List<AttachmentList> List_Attachment_;

        // カレンダー情報
        private string startdate_;
        /// <summary>
        /// The start and end values and their time zones are kept as four independent strings with
        /// no parsing, so nothing checks that enddate comes after startdate or that a time zone
        /// goes with its date. Any ordering or arithmetic has to be done by the caller after it
        /// parses the text, since comparing the raw strings only gives text order.
        /// </summary>
        private string enddate_;
        private string startdate_timezone_;
        private string enddate_timezone_;
        private string locations_;

        /// <summary>
        /// Each contact field below is stored on its own, and no value is built from any other.
        /// Setting FirstName, MiddleInitial or LastName does not change FullName, and assigning
        /// FullName does not split into the parts. AltFullName and AltFullNameSort also stay
        /// separate from FullName.
        /// </summary>
        private string ShortName_;
        private string CompanyName_;
        private string JobTitle_;
        private string Department_;
        private string Location_;
        private string Comment_;
        private string Assistant_;
        private string Manager_;
        private string Spouse_;
        private string Children_;
        private string OfficePhoneNumber_;
        private string OfficeFAXPhoneNumber_;
        private string CellPhoneNumber_;
        private string PhoneNumber_6_;
        private string PhoneNumber_;
        private string HomeFAXPhoneNumber_;
        private string WebSite_;
        private string OfficeZIP_;
        private string OfficeCountry_;
        private string Zip_;
        private string country_;
        private string Birthday_;
        private string Form_;
        /// <summary>
        /// HomeAddress is not assembled from StreetAddress, City, State, Zip and country, and none
        /// of those are filled from it. They can disagree if a filler sets only some of them.
        /// </summary>
        private string HomeAddress_;
        private string FullName_;
        private string AreaCodeFromLoc_;
        private string MiscPhone1_;
        private string MiscPhone2_;
        private string MiscPhone3_;
        private string PersPager_;
        private string Anniversary_;
        private string AltFullNameSort_;
        private string MailDomain_;
        private string MailSystem_;
        private string NameDisplayPref_;
        private string Title_;
        private string Suffix_;
        private string Categories_;
        /// <summary>
        /// The office address parts and BusinessAddress are likewise independent, so
        /// OfficeStreetAddress, OfficeCity, OfficeState, OfficeZIP and OfficeCountry are not
        /// combined into BusinessAddress.
        /// </summary>
        private string OfficeStreetAddress_;
        private string OfficeCity_;
        private string OfficeState_;
        private string StreetAddress_;
        private string City_;
        private string State_;
        private string FirstName_;
        private string MiddleInitial_;
        private string LastName_;
        /// <summary>
        /// MailAddress, InternetAddress and the szFrom and szTo header strings are separate fields,
        /// so a record can carry different text in each. No link between them is kept here.
        /// </summary>
        private string MailAddress_;
        private string AltFullName_;
        private string AltFullNameLanguage_;
        private string InternetAddress_;
        private string BusinessAddress_;


        // カレンダー情報
        public string startdate
        {
            set
            {
                startdate_ = value;
            }
            get
            {
                return startdate_;
            }
        }
        /// <summary>
        /// No validation runs on assignment, so an enddate earlier than startdate, or one in a
        /// different format, is stored exactly as given.
        /// </summary>
        public string enddate
        {
            set
            {
                enddate_ = value;
            }
            get
            {
                return enddate_;
            }
        }
        public string startdate_timezone
        {
            set
            {
                startdate_timezone_ = value;
            }
            get
            {
                return startdate_timezone_;
            }
        }
        public string enddate_timezone
        {
            set
            {
                enddate_timezone_ = value;
            }
            get
            {
                return enddate_timezone_;
            }
        }
        public string locations
        {
            set
            {
                locations_ = value;
            }
            get
            {
                return locations_;
            }
        }
        public string ShortName
        {
            set
            {
                ShortName_ = value;
            }
            get
            {
                return ShortName_;
            }
        }
        public string CompanyName
        {
            set
            {
                CompanyName_ = value;
            }
            get
            {
                return CompanyName_;
            }
        }
        public string JobTitle
        {
            set
            {
                JobTitle_ = value;
            }
            get
            {
                return JobTitle_;
            }
        }
        public string Department
        {
            set
            {
                Department_ = value;
            }
            get
            {
                return Department_;
            }
        }
        public string Location
        {
            set
            {
                Location_ = value;
            }
            get
            {
                return Location_;
            }
        }
        public string Comment
        {
            set
            {
                Comment_ = value;
            }
            get
            {
                return Comment_;
            }
        }
        public string Assistant
        {
            set
            {
                Assistant_ = value;
            }
            get
            {
                return Assistant_;
            }
        }
        public string Manager
        {
            set
            {
                Manager_ = value;
            }
            get
            {
                return Manager_;
            }
        }
        public string Spouse
        {
            set
            {
                Spouse_ = value;
            }
            get
            {
                return Spouse_;
            }
        }
        public string Children
        {
            set
            {
                Children_ = value;
            }
            get
            {
                return Children_;
            }
        }
        public string OfficePhoneNumber
        {
            set
            {
                OfficePhoneNumber_ = value;
            }
            get
            {
                return OfficePhoneNumber_;
            }
        }
        public string OfficeFAXPhoneNumber
        {
            set
            {
                OfficeFAXPhoneNumber_ = value;
            }
            get
            {
                return OfficeFAXPhoneNumber_;
            }
        }
        public string CellPhoneNumber
        {
            set
            {
                CellPhoneNumber_ = value;
            }
            get
            {
                return CellPhoneNumber_;
            }
        }
        public string PhoneNumber_6
        {
            set
            {
                PhoneNumber_6_ = value;
            }
            get
            {
                return PhoneNumber_6_;
            }
        }
        public string PhoneNumber
        {
            set
            {
                PhoneNumber_ = value;
            }
            get
            {
                return PhoneNumber_;
            }
        }
        public string HomeFAXPhoneNumber
        {
            set
            {
                HomeFAXPhoneNumber_ = value;
            }
            get
            {
                return HomeFAXPhoneNumber_;
            }
        }
        public string WebSite
        {
            set
            {
                WebSite_ = value;
            }
            get
            {
                return WebSite_;
            }
        }
        public string OfficeZIP
        {
            set
            {
                OfficeZIP_ = value;
            }
            get
            {
                return OfficeZIP_;
            }
        }
        public string OfficeCountry
        {
            set
            {
                OfficeCountry_ = value;
            }
            get
            {
                return OfficeCountry_;
            }
        }
        public string Zip
        {
            set
            {
                Zip_ = value;
            }
            get
            {
                return Zip_;
            }
        }
        public string country
        {
            set
            {
                country_ = value;
            }
            get
            {
                return country_;
            }
        }
        public string Birthday
        {
            set
            {
                Birthday_ = value;
            }
            get
            {
                return Birthday_;
            }
        }
        public string Form
        {
            set
            {
                Form_ = value;
            }
            get
            {
                return Form_;
            }
        }
        public string HomeAddress
        {
            set
            {
                HomeAddress_ = value;
            }
            get
            {
                return HomeAddress_;
            }
        }
        public string FullName
        {
            set
            {
                FullName_ = value;
            }
            get
            {
                return FullName_;
            }
        }
        public string AreaCodeFromLoc
        {
            set
            {
                AreaCodeFromLoc_ = value;
            }
            get
            {
                return AreaCodeFromLoc_;
            }
        }
        public string MiscPhone1
        {
            set
            {
                MiscPhone1_ = value;
            }
            get
            {
                return MiscPhone1_;
            }
        }
        public string MiscPhone2
        {
            set
            {
                MiscPhone2_ = value;
            }
            get
            {
                return MiscPhone2_;
            }
        }
        public string MiscPhone3
        {
            set
            {
                MiscPhone3_ = value;
            }
            get
            {
                return MiscPhone3_;
            }
        }
        public string PersPager
        {
            set
            {
                PersPager_ = value;
            }
            get
            {
                return PersPager_;
            }
        }
        public string Anniversary
        {
            set
            {
                Anniversary_ = value;
            }
            get
            {
                return Anniversary_;
            }
        }
        public string AltFullNameSort
        {
            set
            {
                AltFullNameSort_ = value;
            }
            get
            {
                return AltFullNameSort_;
            }
        }
        public string MailDomain
        {
            set
            {
                MailDomain_ = value;
            }
            get
            {
                return MailDomain_;
            }
        }
        public string MailSystem
        {
            set
            {
                MailSystem_ = value;
            }
            get
            {
                return MailSystem_;
            }
        }
        public string NameDisplayPref
        {
            set
            {
                NameDisplayPref_ = value;
            }
            get
            {
                return NameDisplayPref_;
            }
        }
        public string Title
        {
            set
            {
                Title_ = value;
            }
            get
            {
                return Title_;
            }
        }
        public string Suffix
        {
            set
            {
                Suffix_ = value;
            }
            get
            {
                return Suffix_;
            }
        }
        public string Categories
        {
            set
            {
                Categories_ = value;
            }
            get
            {
                return Categories_;
            }
        }
        public string OfficeStreetAddress
        {
            set
            {
                OfficeStreetAddress_ = value;
            }
            get
            {
                return OfficeStreetAddress_;
            }
        }
        public string OfficeCity
        {
            set
            {
                OfficeCity_ = value;
            }
            get
            {
                return OfficeCity_;
            }
        }
        public string OfficeState
        {
            set
            {
                OfficeState_ = value;
            }
            get
            {
                return OfficeState_;
            }
        }
        public string StreetAddress
        {
            set
            {
                StreetAddress_ = value;
            }
            get
            {
                return StreetAddress_;
            }
        }
        public string City
        {
            set
            {
                City_ = value;
            }
            get
            {
                return City_;
            }
        }
        public string State
        {
            set
            {
                State_ = value;
            }
            get
            {
                return State_;
            }
        }
        public string FirstName
        {
            set
            {
                FirstName_ = value;
            }
            get
            {
                return FirstName_;
            }
        }
        public string MiddleInitial
        {
            set
            {
                MiddleInitial_ = value;
            }
            get
            {
                return MiddleInitial_;
            }
        }
        public string LastName
        {
            set
            {
                LastName_ = value;
            }
            get
            {
                return LastName_;
            }
        }
        public string MailAddress
        {
            set
            {
                MailAddress_ = value;
            }
            get
            {
                return MailAddress_;
            }
        }
        public string AltFullName
        {
            set
            {
                AltFullName_ = value;
            }
            get
            {
                return AltFullName_;
            }
        }
        public string AltFullNameLanguage
        {
            set
            {
                AltFullNameLanguage_ = value;
            }
            get
            {
                return AltFullNameLanguage_;
            }
        }
        public string InternetAddress
        {
            set
            {
                InternetAddress_ = value;
            }
            get
            {
                return InternetAddress_;
            }
        }
        public string BusinessAddress
        {
            set
            {
                BusinessAddress_ = value;
            }
            get
            {
                return BusinessAddress_;
            }
        }

        /// <summary>
        /// The body only returns, so all fields keep their defaults: null for every string and for
        /// the attachment list, and 0 for szNo.
        /// </summary>
        public MailLinkList()
        {
            return;
        }

        /// <summary>
        /// Because this is an int with a default of 0, an instance whose number was never set
        /// cannot be told apart from one explicitly given 0.
        /// </summary>
        public int szNo
        {
            set
            {
                szNo_ = value;
            }
            get
            {
                return szNo_;
            }
        }
        /// <summary>
        /// The header strings are stored as single values with no splitting, so any list of several
        /// addresses stays in whatever combined text form the filler chose.
        /// </summary>
        public string szFrom
        {
            set
            {
                szFrom_ = value;
            }
            get
            {
                return szFrom_;
            }
        }
        public string szTo
        {
            set
            {
                szTo_ = value;
            }
            get
            {
                return szTo_;
            }
        }
        public string szCc
        {
            set
            {
                szCc_ = value;
            }
            get
            {
                return szCc_;
            }
        }
        public string szBcc
        {
            set
            {
                szBcc_ = value;
            }
            get
            {
                return szBcc_;
            }
        }
        public string szSubject
        {
            set
            {
                szSubject_ = value;
            }
            get
            {
                return szSubject_;
            }
        }
        /// <summary>
        /// The date is stored as text, not as a DateTime, so sorting records by szDate orders them
        /// by characters, not by time, unless the caller parses the value first.
        /// </summary>
        public string szDate
        {
            set
            {
                szDate_ = value;
            }
            get
            {
                return szDate_;
            }
        }
        /// <summary>
        /// This string is set on its own and is not derived from List_Attachment, so it can
        /// disagree with whether that list is null, empty or filled.
        /// </summary>
        public string szATTSTAT
        {
            set
            {
                szATTSTAT_ = value;
            }
            get
            {
                return szATTSTAT_;
            }
        }
        /// <summary>
        /// body and plainbody are two independent values, and setting one leaves the other
        /// unchanged. A filler that wants both forms has to assign each one.
        /// </summary>
        public string body
        {
            set
            {
                body_ = value;
            }
            get
            {
                return body_;
            }
        }
        public string plainbody
        {
            set
            {
                plainbody_ = value;
            }
            get
            {
                return plainbody_;
            }
        }
        public string szTYPE
        {
            set
            {
                szTYPE_ = value;
            }
            get
            {
                return szTYPE_;
            }
        }
        /// <summary>
        /// The getter returns the live list, so callers can change its contents through this
        /// property without calling the setter. Assigning null discards the list for this instance
        /// only, and other holders of the same list keep it.
        /// </summary>
        public List<AttachmentList> List_Attachment
        {
            set
            {
                List_Attachment_ = value;
            }
            get
            {
                return List_Attachment_;
            }
        }
    }

    /// <summary>
    /// Holds one attachment entry, and MailLinkList keeps many of these in a List. Both values
    /// start as null, and nothing checks that filepath exists or that fileName matches the last
    /// segment of filepath.
    /// </summary>
    public class AttachmentList
    {
        private string fileName_;
        private string filepath_;

        public string fileName
        {
            set
            {
                fileName_ = value;
            }
            get
            {
                return fileName_;
            }
        }
        /// <summary>
        /// The path is stored exactly as given, with no normalizing or checks that it exists, so
        /// whether it is relative or absolute depends entirely on the code that assigns it.
        /// </summary>
        public string filepath
        {
            set
            {
                filepath_ = value;
            }
            get
            {
                return filepath_;
            }
        }
    }
}

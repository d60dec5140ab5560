/*
 * Holds appointment details as plain strings with no parsing or checks. Start and end are kept
 * both as combined date-time strings and as separate date and time strings, and the two are not
 * linked.
 */
namespace braroNix
{
  public class AppointmentDT
  {
    private string _startDateTime;
    private string _endDateTime;
    private string _startDate;
    private string _endDate;
    private string _startTime;
    private string _endTime;
    private string _location;
    private string _enterSendTo;
    private string _enterCopyTo;
    private string _enterBlindCopyTo;

    /// <summary>
    /// Not derived from StartDate or StartTime. Setting one leaves the other as it was, so callers
    /// must fill whichever fields they later read.
    /// </summary>
    public string StartDateTime
    {
      get
      {
        return this._startDateTime;
      }
      set
      {
        this._startDateTime = value;
      }
    }

    public string EndDateTime
    {
      get
      {
        return this._endDateTime;
      }
      set
      {
        this._endDateTime = value;
      }
    }

    public string StartDate
    {
      get
      {
        return this._startDate;
      }
      set
      {
        this._startDate = value;
      }
    }

    public string EndDate
    {
      get
      {
        return this._endDate;
      }
      set
      {
        this._endDate = value;
      }
    }

    /// <summary>
    /// Stored exactly as given; no time format is enforced.
    /// </summary>
    public string StartTime
    {
      get
      {
        return this._startTime;
      }
      set
      {
        this._startTime = value;
      }
    }

    public string EndTime
    {
      get
      {
        return this._endTime;
      }
      set
      {
        this._endTime = value;
      }
    }

    public string Location
    {
      get
      {
        return this._location;
      }
      set
      {
        this._location = value;
      }
    }

    /// <summary>
    /// Each recipient list is one string, and any separator inside it is left as the caller wrote
    /// it.
    /// </summary>
    public string EnterSendTo
    {
      get
      {
        return this._enterSendTo;
      }
      set
      {
        this._enterSendTo = value;
      }
    }

    public string EnterCopyTo
    {
      get
      {
        return this._enterCopyTo;
      }
      set
      {
        this._enterCopyTo = value;
      }
    }

    public string EnterBlindCopyTo
    {
      get
      {
        return this._enterBlindCopyTo;
      }
      set
      {
        this._enterBlindCopyTo = value;
      }
    }

    /// <summary>
    /// Every field stays null until a setter assigns it.
    /// </summary>
    public AppointmentDT()
    {
      U0OWgB12C7HMsAjygF.nZbKPWiYFxaBWeJP7g.dDWjo9yzRQIxm();
    }
  }

}

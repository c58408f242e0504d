/*
 * Parses and builds dot-separated departure keys. A key holds a type prefix with an optional
 * bracketed detail, a yyyyMMddTHHmm timestamp, a product code and up to two sector codes. The
 * string constructor runs ParseInput, which also accepts keys without a prefix, optionally led by
 * a bracketed combo code, and a ProdGroup form with a yyyyMMdd_HHmm timestamp. The other
 * constructors set the parts directly. ToString writes the parts back in the prefixed form, or in
 * the combo form for a package that has a combo code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace WelraRix.Base.Helpers
{
  using WelraRix.Base.Extensions;

  /// <summary>
  /// Created to help strangle strings (replace with real class):
  ///   packages.MinimumClueSail2.20140526T0000.ASRST.MTSIS
  ///   scheduler.WassailSail1.20140801_1200
  /// </summary>
  public class DepartureKeyHelper
  {
    public enum DepartureType
    {
      ProductDeparture,
      Package,
      Scheduler,
      Scheduler2,
      Ticket,
      Hire,
      TenFour,
      TransportLine,
      TransportPermit
    }

    public const string Prefix_Departure = "departure";
    public const string Prefix_Package = "package";
    public const string Prefix_Scheduler = "scheduler";
    public const string Prefix_Scheduler2 = "scheduler2";
    public const string Prefix_Ticket = "ticket";
    public const string Prefix_Hire = "hire";

    public const string DepartureCode_DateTimeFormat = "yyyyMMddTHHmm";
    /// <summary>
    /// Joins the timestamp, product code and two sector codes with dots. A null code formats as
    /// empty text, so 20140526T0000 with code ABC and no sectors gives 20140526T0000.ABC followed
    /// by two dots.
    /// </summary>
    public const string DepartureCode_Format = "{0:" + DepartureCode_DateTimeFormat + "}.{1}.{2}.{3}";

    public DepartureKeyHelper(string key)
    {
      ParseInput(key);
    }

    public DepartureKeyHelper(DateTime prodDateTime, string prodCode, string sectorCodeStart = null, string sectorCodeEnd = null, DepartureType prodType = DepartureType.ProductDeparture)
    {
      this.ProductDateTime = prodDateTime;
      this.ProdCode = prodCode;
      this.SectorCodeStart = sectorCodeStart;
      this.SectorCodeEnd = sectorCodeEnd;
      this.Type = prodType;
    }

    /// <summary>
    /// Marks the key as a product group: the group code goes into Detail and ProdCode is fixed
    /// text.
    /// </summary>
    public DepartureKeyHelper(string prodGroupCode, DateTime prodDateTime, DepartureType type)
    {
      this.Detail = prodGroupCode;
      this.ProductDateTime = prodDateTime;
      this.Type = type;
      this.ProdCode = "ProductGroup";
    }

    public DepartureKeyHelper(string prodCode, DateTime prodDateTime, string managerCode) // Created for new scheduler - Filter by manager
    {
      this.Detail = managerCode;
      this.ProductDateTime = prodDateTime;
      this.Type = DepartureType.Scheduler2;
      this.ProdCode = prodCode;
    }

    public DateTime ProductDateTime { get; private set; }
    public string ProdCode { get; set; }
    public string SectorCodeStart { get; private set; }
    public string SectorCodeEnd { get; private set; }
    public bool IsPackage { get; private set; }
    public DepartureType Type { get; set; }
    public string Detail { get; set; } //Scheduler_GoodFriday
    public string ComboCode { get; private set; } //Package_MinimumClue

    /// <summary>
    /// The key needs at least two dot-separated segments and a timestamp segment in the exact
    /// format, or indexing or ParseExact throws. The text before any bracket in the first segment
    /// chooses the branch, and the bracketed text becomes Detail.
    /// </summary>
    private void ParseInput(string key)
    {
      string[] arr;
      arr = key.Split('.');
      var delimiters = new List<string> { Prefix_Departure, Prefix_Package, Prefix_Scheduler, Prefix_Scheduler2, Prefix_Ticket, Prefix_Hire };

      var splitKey = arr[0];
      var requestType = splitKey.TextBefore("(").ToLower();
      this.Detail = splitKey.TextBetween("(", ")");


      if (delimiters.Any(p => p._SameTim(requestType, false)))
      {
        this.Type = ResolveType(requestType);
        // ToUpper lets a lowercase t separator still match the format.
        this.ProductDateTime = DateTime.ParseExact(arr[1].ToUpper(), DepartureCode_DateTimeFormat, CultureInfo.InvariantCulture);
        if (arr.Length > 2)
        {
          this.ProdCode = arr[2];
        }
        if (arr.Length > 3)
        {
          this.SectorCodeStart = arr[3];
        }
        if (arr.Length > 4)
        {
          this.SectorCodeEnd = arr[4];
        }
      }
      else
      {
        // prodGroup.Final.20150130_1800
        if (arr[0]._Same("ProdGroup", true))
        {
          this.Detail = arr[1];
          // This form puts an underscore between date and time. Detail here is the second segment,
          // replacing any bracketed text read above.
          this.ProductDateTime = DateTime.ParseExact(arr[2], "yyyyMMdd_HHmm", CultureInfo.InvariantCulture);
          this.Type = DepartureType.Scheduler;
          return;
        }

        // A bracket marks the combo form: the bracketed code chooses Ticket or Package, and the
        // segments are re-split from the text after the closing bracket. Without a bracket, Type
        // keeps its default, ProductDeparture.
        if (key.Contains(")"))
        {
          var comboCode = key.TextBetween("(", ")");
          if (comboCode._SameTim("_Ticket", false))
          {
            this.Type = DepartureType.Ticket;
          }
          else
          {
            this.ComboCode = comboCode;
            this.Type = DepartureType.Package;
          }

          arr = key.TextAfter(")").Split('.');
        }

        // In this form the timestamp is the first segment and the product code the required second
        // one.
        this.ProductDateTime = DateTime.ParseExact(arr[0].ToUpper(), DepartureCode_DateTimeFormat, CultureInfo.InvariantCulture);
        this.ProdCode = arr[1];
        if (arr.Length > 2)
        {
          this.SectorCodeStart = arr[2];
        }
        if (arr.Length > 3)
        {
          this.SectorCodeEnd = arr[3];
        }
      }

    }

    public void MakeIntoPackage(string packageCode)
    {
      this.Type = DepartureType.Package;
      this.ComboCode = packageCode;
    }

    /// <summary>
    /// Null sector codes are written as empty segments, so parsing the result back yields empty
    /// strings rather than null. Types with no prefix make TypeEnumAsString throw.
    /// </summary>
    public override string ToString()
    {
      if (Type == DepartureType.Package && ComboCode.HasValue())
      {
        return "(" + ComboCode + ")" + String.Format(DepartureCode_Format, ProductDateTime, ProdCode, SectorCodeStart, SectorCodeEnd);
      }

      var re = TypeEnumAsString(this.Type);
      if (Detail.HasValue())
      {
        re += "(" + Detail + ")";
      }

      if (Type == DepartureType.Scheduler)
      {
        re += "." + String.Format(DepartureCode_Format, ProductDateTime, ProdCode, SectorCodeStart, SectorCodeEnd);

      }
      else
      {
        re += "." + String.Format(DepartureCode_Format, ProductDateTime, ProdCode, SectorCodeStart, SectorCodeEnd);

      }

      return re;
    }

    /// <summary>
    /// Only the six types with a prefix constant map back to text. TenFour, TransportLine and
    /// TransportPermit reach the exception.
    /// </summary>
    public string TypeEnumAsString(DepartureType t)
    {
      switch (t)
      {
        case DepartureType.ProductDeparture:
          return Prefix_Departure;
        case DepartureType.Package:
          return Prefix_Package;
        case DepartureType.Scheduler:
          return Prefix_Scheduler;
        case DepartureType.Scheduler2:
          return Prefix_Scheduler2;
        case DepartureType.Ticket:
          return Prefix_Ticket;
        case DepartureType.Hire:
          return Prefix_Hire;
      }
      throw new Exception("Type not supported");
    }

    public DepartureType ResolveType(string keyType)
    {
      if (keyType._SameTim(Prefix_Departure, false)) return DepartureType.ProductDeparture;
      if (keyType._SameTim(Prefix_Package, false)) return DepartureType.Package;
      if (keyType._SameTim(Prefix_Scheduler, false)) return DepartureType.Scheduler;
      if (keyType._SameTim(Prefix_Scheduler2, false)) return DepartureType.Scheduler2;
      if (keyType._SameTim(Prefix_Ticket, false)) return DepartureType.Ticket;
      if (keyType._SameTim(Prefix_Hire, false)) return DepartureType.Hire;
      throw new Exception("Unknown departure key type '{0}'".FormatEx(keyType));
    }
  }
}

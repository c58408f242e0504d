/*
 * Turns the docket-printer items of a point-of-sale transaction into HTML tickets and prints one
 * ticket per configured printer on a background task. SetDocketList must run first, because it
 * fills DocketDataList and the sale, till and user values that every ticket header uses.
 * PrintDockets then checks printers 1 to 3 against the machine settings. PrintDocket builds each
 * ticket and queues it for AsyncTask_PrintDocket, which sends the text to the printer and may open
 * a cash drawer, and AsyncTask_PrintDocketCompleted reports any failure in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelraRix.App.Data.POS;
using WelraRix.App.Threading;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Utility;

namespace WelraRix.App.Helpers
{
  public class DocketPrintingHelper
  {
    /// <summary>
    /// Holds only the transaction items whose retail item has a positive docket printer ID, and
    /// stays null until SetDocketList runs.
    /// </summary>
    public List<DocketData> DocketDataList { get; private set; }
    /// <summary>
    /// Copied from the transaction by SetDocketList for use in each ticket header.
    /// </summary>
    string TillName { get; set; }
    string UserCode { get; set; }
    int Pk_PosTransaction { get; set; }

    #region Report formatting

    /// <summary>
    /// Header placeholders are {0} the transaction key, {1} the print time, {2} the till, {3} the
    /// user, {4} the printer ID shown as the location and {5} the buzzer text; the HTML comment
    /// markers pass into HtmlToThermalReport along with the text.
    /// </summary>
    const string ReportHeader =
                                              @"<!--RESET-->
                                              <br/><br/><br/>
                                              <HTML>
                                              <BODY>
                                                <!--CENTRE-->
                                                <h3>BUZZER: {5}</h3><br/>
                                               
                                                Sale# {0} &nbsp;&nbsp;&nbsp; {1:ddd dd MMM HH:mm}<br/>
                                                Till: {2} &nbsp;&nbsp;&nbsp; User:{3} &nbsp;&nbsp;&nbsp; Loc:{4}<br/><br/><br/>
                                                <!--LEFT-->";
    /// <summary>
    /// {0} is the unit count and {1} the description, so two units of an item print as "2 *
    /// description".
    /// </summary>
    const string ItemRow = "<h6>{0} * {1}</h6>";
    /// <summary>
    /// Used for an add-on with exactly one unit, which prints with no quantity.
    /// </summary>
    const string SingleAddOnRow = "<h6>   {0}</h6>";
    /// <summary>
    /// {0} is the note converted to HTML, and {1} repeats the buzzer text below the items.
    /// </summary>
    const string ReportFooter = @"<br /><br />{0}<br />
                                                <!--CENTRE-->
                                                <h3>BUZZER: {1}</h3>
                                                ----------------------------------------------
                                                <!--RESET-->
                                                <br />
                                                <br />
                                                <br />
                                                <br />
                                                <!--CUT-->
                                                <!--END-->
                                               </BODY>
                                                </HTML>";

    #endregion
       
    /// <summary>
    /// Add-on descriptions get a "--- " prefix, and items whose printer ID is zero, negative or
    /// null are dropped; returns true when at least one item needs a docket.
    /// </summary>
    public bool SetDocketList(PosTransactionObj transaction)
    {
      TillName = transaction.TillName;
      UserCode = transaction.UserCode;
      Pk_PosTransaction = transaction.Pk_PosTransaction;
      DocketDataList = transaction.Items.Where(i => i.RetailItem.DocketPrinterID > 0)
        .Select(i => new DocketData { PrinterID = i.RetailItem.DocketPrinterID
                      , ItemDescription = (i.RetailItem.IsAddon ? "--- " : "") + i.Description
                      , IsAddon = i.RetailItem.IsAddon
                      , Units = i.Units
        }).ToList();
      return DocketDataList.Any();
    }

    public string PrintDockets(string buzzerText1, string buzzerText2, string buzzerText3, string note)
    {      
      // A printer prints only when its name setting has a value and at least one item is routed to
      // its ID; buzzer text N always goes to printer N.
      if (App.Session.SettingsMachine.DocketPrinter1._HasValue())
      {
        if (DocketDataList.Any(p => p.PrinterID == 1))
        {
          // The setting passes through NumbersOnly and then _Int; AsyncTask_PrintDocket opens a
          // drawer only when the result is 1 or 2, so any other number prints without opening one.
          int numberToOpenIfSuccess = App.Session.SettingsMachine.DocketPrinterOpenDrawer1.NumbersOnly()._Int();
          PrintDocket(1, App.Session.SettingsMachine.DocketPrinter1, buzzerText1, numberToOpenIfSuccess, note);
        }
      }
      if (App.Session.SettingsMachine.DocketPrinter2._HasValue())
      {
        if (DocketDataList.Any(p => p.PrinterID == 2))
        {
          int numberToOpenIfSuccess = App.Session.SettingsMachine.DocketPrinterOpenDrawer2.NumbersOnly()._Int();
          PrintDocket(2, App.Session.SettingsMachine.DocketPrinter2, buzzerText2, numberToOpenIfSuccess, note);
        }
      }
      if (App.Session.SettingsMachine.DocketPrinter3._HasValue())
      {
        if (DocketDataList.Any(p => p.PrinterID == 3))
        {
          int numberToOpenIfSuccess = App.Session.SettingsMachine.DocketPrinterOpenDrawer3.NumbersOnly()._Int();
          PrintDocket(3, App.Session.SettingsMachine.DocketPrinter3, buzzerText3, numberToOpenIfSuccess, note);
        }
      }
      // The summary lists every buzzer text supplied, whether or not its printer printed anything.
      return GetAllBuzzerText(buzzerText1, buzzerText2, buzzerText3);
    }

    /// <summary>
    /// For example, "12", "" and "7" give "Buzzer 1:12 Buzzer 3:7"; when buzzer 1 is blank, the
    /// result begins with a space.
    /// </summary>
    private string GetAllBuzzerText(string buzzerText1, string buzzerText2, string buzzerText3)
    {
      string allText = "";
      if (!buzzerText1._NullOrEmpty(true))
      {
        allText = $"Buzzer 1:{buzzerText1}";
      }
      if (!buzzerText2._NullOrEmpty(true))
      {
        allText += $" Buzzer 2:{buzzerText2}";
      }
      if (!buzzerText3._NullOrEmpty(true))
      {
        allText += $" Buzzer 3:{buzzerText3}";
      }

      return allText;
    }

    private void PrintDocket(int id, string printerName, string buzzer, int openDrawerNum, string note)
    {
      if (string.IsNullOrEmpty(printerName)) return;
      // DateTime.Now makes the header time the moment of printing, not the time of the sale.
      var reportHtml = ReportHeader.FormatEx(Pk_PosTransaction, DateTime.Now, TillName, UserCode, id, buzzer);

      foreach (var item in DocketDataList.Where(p => p.PrinterID == id))
      {
        // A single add-on unit prints indented with no quantity, while add-ons with other unit
        // counts and all normal items use the "units * description" row.
        if (item.IsAddon && item.Units == 1)
        {
          reportHtml += SingleAddOnRow.FormatEx(item.ItemDescription);
        }
        else
        {
          reportHtml += ItemRow.FormatEx(item.Units, item.ItemDescription);
        }
      }
      reportHtml += ReportFooter.FormatEx(note.ToHtml(), buzzer);

      var printerData = new PrinterData
      {
        ReportHtml = reportHtml,
        PrinterName = printerName,
        OpenDrawerNum = openDrawerNum
      };
      // Printing runs off the calling thread, so PrintDocket returns before the ticket prints and
      // any failure shows up only through the completion callback.
      App.Threading.DoAsyncTask(printerData, AsyncTask_PrintDocket, AsyncTask_PrintDocketCompleted);
    }

    /// <summary>
    /// Runs as the background task, and the drawer opens only after PrintText returns without
    /// throwing.
    /// </summary>
    private void AsyncTask_PrintDocket(AsyncTask asyncTask)
    {
      try
      {
        var printerData = asyncTask.RequestObject as PrinterData;
        var rep = new HtmlToThermalReport(printerData.ReportHtml);
        TextPrinter.PrintText(printerData.PrinterName, rep.ToString());
        if (printerData.OpenDrawerNum == 1 || printerData.OpenDrawerNum == 2)
        {
          TextPrinter.OpenCashDrawer(printerData.PrinterName, printerData.OpenDrawerNum);
        }
      }
      catch (Exception ex)
      {
        asyncTask.Error = ex.GetBaseException().Message;
        // The request is copied to ResponseObject so that the completion handler can name the
        // printer that failed.
        asyncTask.ResponseObject = asyncTask.RequestObject as PrinterData;
      }
    }

    /// <summary>
    /// Shows a critical dialog only when the background task recorded an error; a successful print
    /// shows nothing.
    /// </summary>
    private void AsyncTask_PrintDocketCompleted(AsyncTask asyncTask)
    {
      if (asyncTask.Error._HasValue())
      {
        var data = asyncTask.ResponseObject as PrinterData;
        var error = $"An unexpected error occured printing the docket to <b>{data.PrinterName}</b> {Environment.NewLine} {Environment.NewLine} {asyncTask.Error}";
        NxDialogExtra.Critical(null, error, @"Error Printing Docket");
      }


    }
    

    /// <summary>
    /// One ticket line per transaction item, together with the printer it is routed to.
    /// </summary>
    public class DocketData
    {
      public int? PrinterID { get; set; }
      public string ItemDescription { get; set; }
      public int Units { get; set; }
      public int SequenceNum { get; set; }
      public bool IsAddon { get; set; }
    }    

    /// <summary>
    /// Bundles one finished ticket with its printer name and drawer number for the background task.
    /// </summary>
    private class PrinterData
    {
      public string ReportHtml { get; set; }
      public string PrinterName { get; set; }
      public int OpenDrawerNum { get; set; }
    }   

  }
}

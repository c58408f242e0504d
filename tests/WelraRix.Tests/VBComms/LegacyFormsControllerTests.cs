/*
 * Two scheduler booking items are turned into the raw record-set text that the legacy screens
 * read, through the session's PublicInterface. NxData then parses that text back, and the test
 * checks the row count, the field types and the values. The field list is made of name;type pairs,
 * with S, D and L as the type letters.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using WelraRix.VB.Comms;
using welrarixapp::WelraRix.App.Data.Scheduler;
using welrarixapp::WelraRix.VbForms;
using Xunit;

namespace WelraRix.Tests.VBComms
{
    /// <summary>
    /// The session's forms controller (PublicInterface.AppController) as the scheduler hands its
    /// selected times to the VB6 screens.
    /// </summary>
    public class LegacyFormsControllerTests
    {
        [Fact]
        public void SchedulerItems_BecomeARecordSetTheLegacyScreensRead()
        {
            var start = new DateTime(2026, 3, 4, 9, 0, 0);
            var items = new List<object>
            {
                new SchedulerBookingObj.Item { GkProdCode = "JET1", StartDateTime = start, fk_Resource = 4, GkServiceCode = "", ProdComp = "", ResGroup = "" },
                new SchedulerBookingObj.Item { StartDateTime = start.AddMinutes(10), fk_Resource = 4, fk_Service = 7 },
            };

            // ResourceID and ServiceID are filled from fk_Resource and fk_Service, as the values 4
            // and 7 read back below show.
            var raw = (string)new PublicInterface().AppController.BuildDatasetRawData("GkProdCode;S, StartDateTime;D, ResourceID;L, ResGroup;S, GkServiceCode;S, ServiceID;L, ProdComp;S", items);

            var data = new NxData();
            data.RawData = raw;
            Assert.Equal(2, data.RowCount());
            Assert.Equal(new[] { 10, 8, 4 }, new[] { data.FieldType("GkProdCode"), data.FieldType("StartDateTime"), data.FieldType("ResourceID") });
            data.MoveFirst();
            Assert.Equal("JET1", data.get_FieldAsString("GkProdCode"));
            Assert.Equal(start, data.get_FieldAsDate("StartDateTime"));
            Assert.Equal(4, data.get_FieldAsLong("ResourceID"));
            data.MoveNext();
            Assert.Equal(7, data.get_FieldAsLong("ServiceID"));
            // The second item never set GkProdCode, so a field left unset reads back as
            // DBNull.Value rather than an empty string.
            Assert.Equal(DBNull.Value, data.get_Field("GkProdCode"));
        }
    }
}

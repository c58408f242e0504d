/*
 * Carries an email request with the view name, rendered HTML, recipient, and booking, customer and
 * itinerary references. Templates is created empty by the constructor, while EmailDetails is
 * created lazily by AddEmailDetail, which appends one entry for each call.
 */
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application
{
    public class EmailDTO : BaseDTO
    {
        public enum eAction { GetViews, Render, Send, SendAsync }
        public class Template
        {
            public string ViewName { get; set; }
            public string Subject { get; set; }
            public string From { get; set; }
        }

        public class EmailDetail
        {
            public int UniqueID { get; set; }
            public int ID { get; set; }
            public string PersonName { get; set; }
            public string PersonEmail { get; set; }
            public string Key { get; set; }
            public string SendResultDetails { get; set; }
            public int MessageStatusE { get; set; }
        }

        public EmailDTO()
        {
            Templates = new List<Template>();
        }

        public List<Template> Templates { get; set; }
        /// <summary>
        /// Stored as an int rather than as eAction, so it is cast both ways; by declaration order
        /// GetViews is 0, Render 1, Send 2 and SendAsync 3.
        /// </summary>
        public int Action { get; set; }
        public string ViewName { get; set; }
        public string EmailAsHtml { get; set; }
        public string SendToAddress { get; set; }
        public int Pk_Customer { get; set; }
        public string Fk_TourBooking_CSV { get; set; }
        public string CheckinCode { get; set; }
        public int Fk_Itinerary { get; set; }
        public string FullName { get; set; }
        public string AdHocMergeText { get; set; }
        public List<EmailDetail> EmailDetails { get; set; }

        public void AddEmailDetail(int Id, int uniqueId, string personName, string personEmail)
        {
            // EmailDetails has no initializer, so the first call creates the list. Later calls
            // append with no duplicate check, and Key, SendResultDetails and MessageStatusE stay
            // at their defaults.
            if (EmailDetails == null)
                EmailDetails = new List<EmailDetail>();
            EmailDetail e = new EmailDetail();
            e.ID = Id;
            e.PersonName = personName;
            e.PersonEmail = personEmail;
            e.UniqueID = uniqueId;
            EmailDetails.Add(e);
        }
    }
}

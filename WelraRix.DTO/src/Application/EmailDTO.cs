/*
 * Carries an email request and its results. The constructor starts Templates as an empty list, but
 * EmailDetails stays null until AddEmailDetail first runs. That method then creates the list and
 * appends one recipient per call. The four eAction members take the default values 0 to 3.
 */
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
	public class EmailDTO : Public.BaseDTO
	{
		#region constructors
		public EmailDTO()
		{
			Templates = new List<Template>();
		}
		#endregion
		#region Property Definitions

		public List<Template> Templates { get; set; }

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

		#endregion
		#region Enums

		public enum eAction
		{
			GetViews,
			Render,
			Send,
			SendAsync,
		}

		#endregion

		/// <summary>
		/// Appends a new EmailDetail built from the four arguments. Duplicates aren't checked, so
		/// two calls with the same Id add two entries. Key, SendResultDetails and MessageStatusE
		/// stay at their defaults.
		/// </summary>
		public void AddEmailDetail(int Id, int uniqueId, string personName, string personEmail)
		{
			if (EmailDetails == null)
			{
				EmailDetails = new List<EmailDetail>();
			}
			var Recipient = new EmailDetail() { ID = Id, PersonName = personName, PersonEmail = personEmail, UniqueID = uniqueId };
			EmailDetails.Add(Recipient);
		}

		#region Inner Classes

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

		public class Template
		{
			public string ViewName { get; set; }

			public string Subject { get; set; }

			public string From { get; set; }
		}

		#endregion
	}
}

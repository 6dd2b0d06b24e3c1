using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	/// <summary>
	/// A message from the back end (PDA_MESSAGE) to the user, or about a customer (IdCustomer). Whether
	/// it was read is kept on the device in its MessageDetail.
	/// </summary>
	public partial class Message : DbObject<Message>
	{
		public long? IdMessage { get; set; }
		public long? IdMessageType { get; set; }
		public long? IdUser { get; set; }
		public long? IdCustomer { get; set; }
		public string DsMessage { get; set; }
		public DateTime? DtValidFrom { get; set; }

		MessageDetail messageDetail;

		/// <summary>The read state of the message; a new, unread one when the message has none yet.</summary>
		public MessageDetail MessageDetail => messageDetail ?? (messageDetail = MessageDetail.RetrieveFirst("ID_MESSAGE = @p0", IdMessage) ?? new MessageDetail { IdMessage = IdMessage });

		/// <summary>The messages to the user (not the ones about customers).</summary>
		public static List<Message> RetrieveUserMessages(long? idUser)
		{
			return Retrieve("ID_USER = @p0 AND ID_CUSTOMER IS NULL ORDER BY DT_VALID_FROM DESC", idUser);
		}

		/// <summary>How many of the user's messages are not read.</summary>
		public static int GetCountOfUnreadUserMessages(long? idUser)
		{
			return RetrieveUserMessages(idUser).Count(m => !m.MessageDetail.FlRead);
		}
	}
}

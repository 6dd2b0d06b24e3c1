using ZenviRo.Droid.Library.ORM;

namespace PDA
{
	/// <summary>Whether a message was read (PDA_MESSAGE_DETAIL), by the user or for the customer; made on the device and sent to the back end.</summary>
	public partial class MessageDetail : DbObject<MessageDetail>
	{
		public long? IdMessageDetail { get; set; }
		public long? IdMessage { get; set; }
		public long? IdUser { get; set; }
		public long? IdCustomer { get; set; }
		public bool FlRead { get; set; }
		public bool VrFlSent { get; set; }
	}
}

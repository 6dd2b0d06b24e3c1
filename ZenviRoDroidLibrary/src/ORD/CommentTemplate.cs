using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	/// <summary>
	/// A ready-made text the rep can put into an order's comment or financial comment.
	/// </summary>
	public partial class CommentTemplate : DbObject<CommentTemplate>
	{
		public long? IdCommentTemplate { get; set; }
		public string DsCommentTemplate { get; set; }
		public long? IdCommentType { get; set; }

		/// <summary>The templates for one kind of comment, by text.</summary>
		public static List<CommentTemplate> RetrieveAll(CommentTypes commentType) =>
			Retrieve("ID_COMMENT_TYPE = @p0 ORDER BY DS_COMMENT_TEMPLATE", commentType);
	}
}

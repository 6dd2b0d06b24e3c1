using System;
using Android.Views;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.UI.Vdoc
{
    public partial class VdocAttributeAdapter
    {
        internal partial class GenericViewHolder
        {
            /// <summary>
            /// When the field loses focus its text becomes the answer: amounts are stored as numbers
            /// (typed with a dot, as they are shown), the other types as text. The
            /// first answer creates the transaction attribute; an empty field clears the answer.
            /// </summary>
            private void EditTextAnswer_FocusChange(object sender, View.FocusChangeEventArgs e)
            {
                if (e.HasFocus)
                {
                    return;
                }

                if (attributeItem.TransactionAttribute == null)
                {
                    attributeItem.TransactionAttribute = new VDO.TransactionAttribute
                    {
                        DsUniqueKey = Guid.NewGuid().ToString(),
                        Valid = true,
                        IdAttribute = attributeItem.Attribute.IdAttribute,
                        IdTransaction = attributeItem.IdTransaction
                    };
                }

                string answer = EditTextAnswer.Text.Trim();

                if (attributeItem.DataType == VDO.DataTypes.Pricing)
                {
                    attributeItem.TransactionAttribute.MtAnswer = string.IsNullOrEmpty(answer)
                        ? (decimal?)null
                        : answer.Replace(".", ",").ToDecimal(ControlUtils.ApplicationDefaultNumberFormatter);
                }
                else
                {
                    attributeItem.TransactionAttribute.DsAnswer = string.IsNullOrEmpty(answer) ? null : answer;
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using CUS;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.UI.Activities
{
    public partial class CustomerUpdateRequestDetailActivity
    {
        /// <summary>
        /// Loads the request from the intent and shows its changes. A TSM or RSM whose decision the
        /// pending request still waits for gets the approve and reject buttons; the user who made the
        /// request can edit it while it is pending.
        /// </summary>
        private void StartUp()
        {
            // A missing extra reads as id 0.
            CustomerRequest = CUS.CustomerRequest.GetInstance(Intent.GetLongExtra(IdCustomerUpdateRequestLongKey, 0));

            // A request without a customer gets a null subtitle.
            SetSubtitle(CustomerRequest.Customer?.DsTitle);

            // Each role is checked on its own. The user must hold that role, that level's approval
            // must be needed, and it must still be pending.
            bool isPending = CustomerRequest.ApprovalStatus == RequestApprovalStatusses.Pending;
            bool waitsForTsm = SEC.ReplacedUser.AllUserRoles.Contains(SEC.UserRoles.TSM)
                && CustomerRequest.FlTsmApprovalNeed && CustomerRequest.TsmApprovalStatus == RequestApprovalStatusses.Pending;
            bool waitsForRsm = SEC.ReplacedUser.AllUserRoles.Contains(SEC.UserRoles.RSM)
                && CustomerRequest.FlRsmApprovalNeed && CustomerRequest.RsmApprovalStatus == RequestApprovalStatusses.Pending;

            // Both button rows depend on the request as a whole still being pending. A request
            // that has left that state shows neither.
            llApproval.Visibility = isPending && (waitsForTsm || waitsForRsm) ? ViewStates.Visible : ViewStates.Gone;
            // Only the user who made the request gets the edit row.
            llEdit.Visibility = isPending && CustomerRequest.IdUser.Equals(Global.User.IdUser) ? ViewStates.Visible : ViewStates.Gone;

            UpdateAdapterData();
        }

        /// <summary>
        /// One row per changed customer value, with its old and new text as the user saw them: ids
        /// become the hierarchy or channel names, flags become their captions. The channel levels and
        /// the two coordinates are each shown as one row. Values stored unchanged (a cancelled
        /// change) are left out.
        /// </summary>
        private void UpdateAdapterData()
        {
            List<CustomerRequestDetail> details = CustomerRequest.CustomerRequestDetails;
            // Takes the first detail for an attribute; later ones for the same attribute are
            // ignored. Null when the attribute isn't in the request.
            Func<RequestAttributes, CustomerRequestDetail> detailOf = attribute => details.FirstOrDefault(d => d.RequestAttribute.RequestAttributeEnum.Equals(attribute));
            // Null and empty count as the same value, so a change from null to "" is left out, as
            // is a missing detail.
            Func<CustomerRequestDetail, bool> isChanged = detail => detail != null && !string.Equals(detail.DsOldValue ?? string.Empty, detail.DsNewValue ?? string.Empty);

            var items = new List<CustomerUpdateRequestDetailListItem>();

            Action<int, string, string, RequestAttributes[]> addItem = (headerResourceId, oldValue, newValue, addedAttributes) =>
            {
                items.Add(new CustomerUpdateRequestDetailListItem
                {
                    Header = GetString(headerResourceId),
                    Details = new List<CustomerUpdateRequestDetailListItemDetail> { new CustomerUpdateRequestDetailListItemDetail { OldValue = oldValue, NewValue = newValue } },
                    AddedAttributes = addedAttributes.ToList()
                });
            };

            Action<RequestAttributes, int, Func<string, string>> addSingle = (attribute, headerResourceId, text) =>
            {
                CustomerRequestDetail detail = detailOf(attribute);
                if (isChanged(detail))
                    addItem(headerResourceId, text(detail.DsOldValue), text(detail.DsNewValue), new[] { attribute });
            };

            Func<string, string> asIs = value => value;
            Func<string, string> hierarchyName = value =>
            {
                // Empty or non-numeric text gives an empty name. A numeric id that matches no
                // hierarchy gives null.
                long? idHierarchy = value.ToNullable<long>();
                return idHierarchy.HasValue ? ORG.Hierarchy.RetrieveAllYHierarchyWithTwoParent().FirstOrDefault(h => h.IdHierarchy.Equals(idHierarchy))?.DsHierarchyWithParent : string.Empty;
            };
            // Only the text "1" is shown as seasonal. Anything else, null included, shows as not
            // seasonal.
            Func<string, string> seasonality = value => GetString(value == "1" ? Resource.String.CustomerUpdateRequestDetailActivity_Seasonal : Resource.String.CustomerUpdateRequestDetailActivity_Not_Seasonal);
            Func<string, string> virtuality = value => GetString(value == "1" ? Resource.String.CustomerUpdateRequestDetailActivity_Virtual : Resource.String.CustomerUpdateRequestDetailActivity_Not_Virtual);

            addSingle(RequestAttributes.TitleRequest, Resource.String.EditCustomerInfoActivity_Title, asIs);
            addSingle(RequestAttributes.AddressRequest, Resource.String.EditCustomerInfoActivity_Address, asIs);
            addSingle(RequestAttributes.AddressDetailRequest, Resource.String.EditCustomerInfoActivity_AddressNote, asIs);
            addSingle(RequestAttributes.YHierarchyRequest, Resource.String.EditCustomerInfoActivity_YHierarchy, hierarchyName);

            // The three channel levels form one channel of the customer's first-level channel; the
            // row shows that channel's full description, before and after.
            CustomerRequestDetail channel2 = detailOf(RequestAttributes.ChannelMatrixRequest);
            CustomerRequestDetail channel3 = detailOf(RequestAttributes.ChannelMatrix2Request);
            CustomerRequestDetail channel4 = detailOf(RequestAttributes.ChannelMatrix3Request);
            // One row covers a change in any level. Unchanged levels still take part, with the
            // same old and new value.
            if (isChanged(channel2) || isChanged(channel3) || isChanged(channel4))
            {
                List<ChannelMatrix> channels = ChannelMatrix.RetrieveAllWithAllChannelDescription(CustomerRequest.Customer?.IdChannel1);
                Func<Func<CustomerRequestDetail, string>, string> channelName = value =>
                {
                    // The customer's first-level channel narrows the list. The request carries
                    // levels 2 to 4, and a missing level matches a null id.
                    long? idChannel2 = channel2 == null ? null : value(channel2).ToNullable<long>();
                    long? idChannel3 = channel3 == null ? null : value(channel3).ToNullable<long>();
                    long? idChannel4 = channel4 == null ? null : value(channel4).ToNullable<long>();
                    // No matching channel gives a null text for that side.
                    return channels.FirstOrDefault(cm => cm.IdChannel2.Equals(idChannel2) && cm.IdChannel3.Equals(idChannel3) && cm.IdChannel4.Equals(idChannel4))?.DsAllChannelDescription;
                };
                // All three attributes are listed on the row, even those that didn't change.
                addItem(Resource.String.EditCustomerInfoActivity_Channel, channelName(d => d.DsOldValue), channelName(d => d.DsNewValue),
                    new[] { RequestAttributes.ChannelMatrixRequest, RequestAttributes.ChannelMatrix2Request, RequestAttributes.ChannelMatrix3Request });
            }

            addSingle(RequestAttributes.SeasonalityRequest, Resource.String.EditCustomerInfoActivity_Seasonality, seasonality);
            addSingle(RequestAttributes.IsVirtualOnRouteRequest, Resource.String.EditCustomerInfoActivity_Virtuality, virtuality);
            addSingle(RequestAttributes.TimeWorkFromRequest, Resource.String.EditCustomerInfoActivity_WorkFrom, asIs);
            addSingle(RequestAttributes.TimeWorkToRequest, Resource.String.EditCustomerInfoActivity_WorkTo, asIs);
            addSingle(RequestAttributes.DeliveryFromRequest, Resource.String.EditCustomerInfoActivity_DeliveryFrom, asIs);
            addSingle(RequestAttributes.DeliveryToRequest, Resource.String.EditCustomerInfoActivity_DeliveryTo, asIs);

            // Latitude and longitude are shown together as "latitude / longitude".
            CustomerRequestDetail latitude = detailOf(RequestAttributes.LatitudeRequest);
            CustomerRequestDetail longitude = detailOf(RequestAttributes.LongtitudeRequest);
            // One row for a change in either coordinate. A missing detail leaves its side empty,
            // so with only a longitude the text is " / " followed by it.
            if (isChanged(latitude) || isChanged(longitude))
            {
                addItem(Resource.String.EditCustomerInfoActivity_CustomerCoordinates,
                    $"{latitude?.DsOldValue} / {longitude?.DsOldValue}",
                    $"{latitude?.DsNewValue} / {longitude?.DsNewValue}",
                    new[] { RequestAttributes.LatitudeRequest, RequestAttributes.LongtitudeRequest });
            }

            // The adapter receives the rows in the order they were added above.
            CustomerUpdateRequestDetailAdapter.UpdateAdapter(items);
        }
    }
}

namespace CUS
{
	/// <summary>
	/// The customer fields a change request can carry; the value is the id of the attribute
	/// (CUS_REQUEST_ATTRIBUTE.ID_REQUEST_ATTRIBUTE).
	/// </summary>
	public enum RequestAttributes
	{
		None = 0,
		TitleRequest = 1,
		AddressRequest = 2,
		AddressDetailRequest = 3,
		YHierarchyRequest = 4,
		ChannelTypeRequest = 5,
		ChannelMatrixRequest = 6,
		ChannelMatrix2Request = 7,
		ChannelMatrix3Request = 8,
		SeasonalityRequest = 9,
		IsVirtualOnRouteRequest = 10,
		TimeWorkFromRequest = 11,
		TimeWorkToRequest = 12,
		DeliveryFromRequest = 13,
		DeliveryToRequest = 14,
		LatitudeRequest = 15,
		LongtitudeRequest = 16
	}
}

namespace PDA
{
	/// <summary>The state of the position when a visit starts or ends; kept with the visit (ID_NO_GPS_REASON).</summary>
	public enum NoGpsReasons
	{
		/// <summary>The position was taken and is near the customer.</summary>
		NotHavingAnyProblem = 1,
		/// <summary>A position was taken with location services on.</summary>
		ReceivedAndEnabled = 2,
		/// <summary>Location services are off on the device.</summary>
		ReceivedButDisabled = 3,
		LocationServicesClosed = 4,
		/// <summary>No position yet.</summary>
		NotDetectedYet = 5,
		/// <summary>No position came.</summary>
		NotReceived = 6,
		/// <summary>Google Play services failed to give a position.</summary>
		PlayServicesFailed = 7,
		/// <summary>The customer has no coordinates.</summary>
		CustomerNotHaveGps = 8,
		CustomerCoordinatesAreNotSet = 9,
		/// <summary>The position is farther from the customer than allowed.</summary>
		OutOfMaximumRange = 10,
		IsVeryFar = 11,
		/// <summary>Mock locations are on; the position is a fixed one.</summary>
		IsFakeActivate = 12,
		StopLaunchWithMockLocationDetected = 13,
		/// <summary>Locating stopped for a reason not known.</summary>
		StopLaunchWithUnknownReason = 14
	}
}

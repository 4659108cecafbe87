using System;

namespace MonitorManager
{
	/// <summary>
	/// A self-consistent set of timings: size, porches, syncs, pixel clock and both refresh rates.
	/// HTotal is the width plus the horizontal front porch, sync and back porch, VTotal the height
	/// plus the vertical ones. The clock (kHz) and the rates follow from each other: pixel clock =
	/// vertical frame rate x HTotal x VTotal / 1000, horizontal refresh (kHz) = pixel clock / HTotal.
	/// Refreshes are kept to one decimal, like IVideoParameters. An interlaced mode's vertical
	/// refresh is its field rate, twice the frame rate.
	/// </summary>
	/// <remarks>
	/// Every Update* method works on a copy and only takes it when the whole resulting set can
	/// give a mode: width and height above 0, no negative porch or sync, a pixel clock that fits
	/// in an Int32, and a clock and both rounded rates above 0. Otherwise it returns false and
	/// changes nothing. The constructor stores its values without checking them, so the all-zero
	/// placeholder is accepted; every update on it is then rejected.
	/// </remarks>
	public class CoherantMode
	{
		/// <summary>
		/// The rate an update keeps; the other two are computed from it.
		/// </summary>
		private enum DrivingRate
		{
			PixelClock,
			HorizontalRefresh,
			VerticalRefresh
		}

		#region Fields

		private Int32 mWidth = 0;
		private Int32 mHeight = 0;
		private Int32 mPixelClock = 0;
		private Decimal mHorizontalRefresh = 0;
		private Int32 mHorizontalFPorch = 0;
		private Int32 mHorizontalSync = 0;
		private Int32 mHorizontalBPorch = 0;
		private Decimal mVerticalRefresh = 0;
		private Int32 mVerticalFPorch = 0;
		private Int32 mVerticalSync = 0;
		private Int32 mVerticalBPorch = 0;
		private bool mInterlaced = false;

		#endregion

		#region Construction

		/// <summary>
		/// Stores the values as given, with both refreshes rounded to one decimal. Nothing is
		/// recomputed, so a stored mode is read back unchanged. The pixel clock and horizontal
		/// refresh are in kHz, the vertical refresh in Hz (the field rate when interlaced). The
		/// polarities are accepted so the caller can pass a whole video parameters set; they take
		/// no part in the timing rules and are not kept.
		/// </summary>
		public CoherantMode( Int32 width, Int32 height, Int32 pixelClock, Decimal horizontalRefresh,
			Int32 horizontalFPorch, Int32 horizontalSync, Int32 horizontalBPorch, Decimal verticalRefresh,
			Int32 verticalFPorch, Int32 verticalSync, Int32 verticalBPorch,
			bool horizontalPolarity, bool verticalPolarity, bool interlaced )
		{
			mWidth = width;
			mHeight = height;
			mPixelClock = pixelClock;
			mHorizontalRefresh = Decimal.Round( horizontalRefresh, 1 );
			mHorizontalFPorch = horizontalFPorch;
			mHorizontalSync = horizontalSync;
			mHorizontalBPorch = horizontalBPorch;
			mVerticalRefresh = Decimal.Round( verticalRefresh, 1 );
			mVerticalFPorch = verticalFPorch;
			mVerticalSync = verticalSync;
			mVerticalBPorch = verticalBPorch;
			mInterlaced = interlaced;
		}

		#endregion

		#region Properties

		public Int32 Width
		{
			get { return mWidth; }
		}

		public Int32 Height
		{
			get { return mHeight; }
		}

		/// <summary>
		/// Pixel clock in kHz.
		/// </summary>
		public Int32 PixelClock
		{
			get { return mPixelClock; }
		}

		/// <summary>
		/// Horizontal refresh in kHz, one decimal.
		/// </summary>
		public Decimal HorizontalRefresh
		{
			get { return mHorizontalRefresh; }
		}

		public Int32 HorizontalFPorch
		{
			get { return mHorizontalFPorch; }
		}

		public Int32 HorizontalSync
		{
			get { return mHorizontalSync; }
		}

		public Int32 HorizontalBPorch
		{
			get { return mHorizontalBPorch; }
		}

		/// <summary>
		/// Vertical refresh in Hz, one decimal. For an interlaced mode this is the field rate.
		/// </summary>
		public Decimal VerticalRefresh
		{
			get { return mVerticalRefresh; }
		}

		public Int32 VerticalFPorch
		{
			get { return mVerticalFPorch; }
		}

		public Int32 VerticalSync
		{
			get { return mVerticalSync; }
		}

		public Int32 VerticalBPorch
		{
			get { return mVerticalBPorch; }
		}

		public bool Interlaced
		{
			get { return mInterlaced; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Keeps the new clock and reads both refreshes back from it.
		/// </summary>
		public bool UpdatePixelClock( Int32 pixelClock )
		{
			CoherantMode candidate = Copy();
			candidate.mPixelClock = pixelClock;
			return Adopt( candidate, DrivingRate.PixelClock );
		}

		/// <summary>
		/// Steps the clock to the whole kHz nearest to refresh x HTotal x VTotal (the frame rate
		/// when interlaced), then reads both refreshes back from that clock.
		/// </summary>
		public bool UpdateVerticalRefresh( Decimal verticalRefresh )
		{
			CoherantMode candidate = Copy();
			candidate.mVerticalRefresh = verticalRefresh;
			return Adopt( candidate, DrivingRate.VerticalRefresh );
		}

		/// <summary>
		/// Steps the clock to the whole kHz nearest to refresh x HTotal, then reads both
		/// refreshes back from that clock.
		/// </summary>
		public bool UpdateHorizontalRefresh( Decimal horizontalRefresh )
		{
			CoherantMode candidate = Copy();
			candidate.mHorizontalRefresh = horizontalRefresh;
			return Adopt( candidate, DrivingRate.HorizontalRefresh );
		}

		/// <summary>
		/// The size, porch, sync and interlace updates below keep the vertical refresh and give a
		/// new clock, as UpdateVerticalRefresh does.
		/// </summary>
		public bool UpdateWidth( Int32 width )
		{
			CoherantMode candidate = Copy();
			candidate.mWidth = width;
			return Adopt( candidate, DrivingRate.VerticalRefresh );
		}

		public bool UpdateHeight( Int32 height )
		{
			CoherantMode candidate = Copy();
			candidate.mHeight = height;
			return Adopt( candidate, DrivingRate.VerticalRefresh );
		}

		public bool UpdateHorizontalFrontPorch( Int32 horizontalFPorch )
		{
			CoherantMode candidate = Copy();
			candidate.mHorizontalFPorch = horizontalFPorch;
			return Adopt( candidate, DrivingRate.VerticalRefresh );
		}

		public bool UpdateHorizontalSync( Int32 horizontalSync )
		{
			CoherantMode candidate = Copy();
			candidate.mHorizontalSync = horizontalSync;
			return Adopt( candidate, DrivingRate.VerticalRefresh );
		}

		public bool UpdateHorizontalBackPorch( Int32 horizontalBPorch )
		{
			CoherantMode candidate = Copy();
			candidate.mHorizontalBPorch = horizontalBPorch;
			return Adopt( candidate, DrivingRate.VerticalRefresh );
		}

		public bool UpdateVerticalFPorch( Int32 verticalFPorch )
		{
			CoherantMode candidate = Copy();
			candidate.mVerticalFPorch = verticalFPorch;
			return Adopt( candidate, DrivingRate.VerticalRefresh );
		}

		public bool UpdateVerticalSync( Int32 verticalSync )
		{
			CoherantMode candidate = Copy();
			candidate.mVerticalSync = verticalSync;
			return Adopt( candidate, DrivingRate.VerticalRefresh );
		}

		public bool UpdateVerticalBPorch( Int32 verticalBPorch )
		{
			CoherantMode candidate = Copy();
			candidate.mVerticalBPorch = verticalBPorch;
			return Adopt( candidate, DrivingRate.VerticalRefresh );
		}

		/// <summary>
		/// The vertical refresh value stays; it now counts fields (interlaced) or frames, so the
		/// clock halves or doubles.
		/// </summary>
		public bool UpdateInterlaced( bool interlaced )
		{
			CoherantMode candidate = Copy();
			candidate.mInterlaced = interlaced;
			return Adopt( candidate, DrivingRate.VerticalRefresh );
		}

		#endregion

		#region Private Methods

		private CoherantMode Copy()
		{
			return (CoherantMode)MemberwiseClone();
		}

		/// <summary>
		/// Solves the candidate from the given rate and, when it gives a mode, takes all its
		/// values. Returns false and leaves this mode unchanged otherwise.
		/// </summary>
		private bool Adopt( CoherantMode candidate, DrivingRate drivingRate )
		{
			if( candidate.Solve( drivingRate ) == false )
				return false;

			mWidth = candidate.mWidth;
			mHeight = candidate.mHeight;
			mPixelClock = candidate.mPixelClock;
			mHorizontalRefresh = candidate.mHorizontalRefresh;
			mHorizontalFPorch = candidate.mHorizontalFPorch;
			mHorizontalSync = candidate.mHorizontalSync;
			mHorizontalBPorch = candidate.mHorizontalBPorch;
			mVerticalRefresh = candidate.mVerticalRefresh;
			mVerticalFPorch = candidate.mVerticalFPorch;
			mVerticalSync = candidate.mVerticalSync;
			mVerticalBPorch = candidate.mVerticalBPorch;
			mInterlaced = candidate.mInterlaced;
			return true;
		}

		/// <summary>
		/// Computes the pixel clock from the driving rate, then both refreshes from the clock.
		/// Totals are summed in Decimal so large values cannot wrap; values too large for Decimal
		/// or for an Int32 clock are rejected.
		/// </summary>
		private bool Solve( DrivingRate drivingRate )
		{
			if( mWidth <= 0 || mHeight <= 0 ||
				mHorizontalFPorch < 0 || mHorizontalSync < 0 || mHorizontalBPorch < 0 ||
				mVerticalFPorch < 0 || mVerticalSync < 0 || mVerticalBPorch < 0 )
				return false;

			Decimal hTotal = (Decimal)mWidth + mHorizontalFPorch + mHorizontalSync + mHorizontalBPorch;
			Decimal vTotal = (Decimal)mHeight + mVerticalFPorch + mVerticalSync + mVerticalBPorch;
			// An interlaced vertical refresh counts fields, two per frame.
			Decimal fieldsPerFrame = mInterlaced ? 2 : 1;

			try
			{
				Decimal pixelClock = 0;
				switch( drivingRate )
				{
					case DrivingRate.PixelClock:
						pixelClock = mPixelClock;
						break;
					case DrivingRate.HorizontalRefresh:
						if( mHorizontalRefresh <= 0 )
							return false;
						pixelClock = Decimal.Round( mHorizontalRefresh * hTotal );
						break;
					case DrivingRate.VerticalRefresh:
						if( mVerticalRefresh <= 0 )
							return false;
						pixelClock = Decimal.Round( mVerticalRefresh / fieldsPerFrame * hTotal * vTotal / 1000 );
						break;
				}

				if( pixelClock <= 0 || pixelClock > Int32.MaxValue )
					return false;

				Decimal horizontalRefresh = Decimal.Round( pixelClock / hTotal, 1 );
				Decimal verticalRefresh = Decimal.Round( fieldsPerFrame * pixelClock * 1000 / ( hTotal * vTotal ), 1 );

				// A rate that rounds to 0 cannot give a mode either.
				if( horizontalRefresh <= 0 || verticalRefresh <= 0 )
					return false;

				mPixelClock = (Int32)pixelClock;
				mHorizontalRefresh = horizontalRefresh;
				mVerticalRefresh = verticalRefresh;
				return true;
			}
			catch( OverflowException )
			{
				return false;
			}
		}

		#endregion
	}
}

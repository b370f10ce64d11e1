/*
 * Holds the settings of a scanning detector on top of DetectorQuantified. Most settings are
 * quantity objects (Magnitude, Voltage, RatioPlusMinus, AngularRange); the rest are strings and
 * nullable doubles. Each setter returns early when the stored value equals the new one; otherwise
 * it stores the value and raises OnPropertyChanged with the property's name. The ShouldSerialize
 * methods pass each property to a helper so that serializers can leave out values that are not
 * set. The explicit IScanningDetector members expose the same fields as plain double? and Range
 * values, and Clone and Copy duplicate an instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.DataTypes;
using Rendario.Common.Metadata.Interfaces.Quantified;
using Rendario.Common.Quantities;

namespace Rendario.Common.Metadata
{
	/// <summary>
	/// Container for scanning detectors.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof(DetectorConverter) )]
	[Description( "Properties that apply to scanning detectors." )]
	[XmlType( "ScanningDetector" )]
	public class ScanningDetectorQuantified : DetectorQuantified, IScanningDetectorQuantified
	{
		#region Constructors (2)

		/// <summary>
		/// Constructor.
		/// </summary>
		public ScanningDetectorQuantified( )
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ScanningDetectorQuantified( string detectorName, string detectorType, Magnitude gain, Voltage offset )
		{
			// Gain and Offset go through their setters. Their backing fields start as null, so on
			// a new instance both assignments store the value and raise a change notification.
			DetectorName = detectorName;
			DetectorType = detectorType;
			Gain = gain;
			Offset = offset;
		}

		#endregion Constructors

		#region Public Properties (14)

		[Category( "Optional" )]
		[Description( "Amount this detector signal contributes to the final result. -1 means inverted. Can be proportion. If only one signal, would be 1.0." )]
		public RatioPlusMinus MixContribution
		{
			get
			{
				// The field is created lazily, so this getter never returns null. The first read
				// stores a default RatioPlusMinus without raising a change notification.
				if( mixContributionField == null )
				{
					mixContributionField = new RatioPlusMinus( );
				}
				return mixContributionField;
			}
			set
			{
				// The guard skips only when the stored value is non-null and equal to the new one.
				// A null field is always overwritten and notified, so assigning null while the
				// field is null still raises MixContribution. Assigning null stores null, but the
				// next read replaces it with a new default.
				if( mixContributionField != null && mixContributionField.Equals( value ) )
				{
					return;
				}
				mixContributionField = value;
				OnPropertyChanged( "MixContribution" );
			}
		}

		/// <summary>
		/// SignalValuesConverter applies only to designers and converters that honour
		/// TypeConverter. The setter itself stores any string, including null or an empty string.
		/// </summary>
		[Category( "Optional" )]
		[Description( "A setting on the detector to to set the signal." )]
		[TypeConverter( typeof(SignalValuesConverter) )]
		public string Signal
		{
			get
			{
				return signalField;
			}
			set
			{
				if( signalField != null && signalField.Equals( value ) )
				{
					return;
				}
				signalField = value;
				OnPropertyChanged( "Signal" );
			}
		}

		/// <summary>
		/// The expression is stored as plain text; nothing in this class parses or validates it.
		/// </summary>
		[Category( "Optional" )]
		[Description( @"Mathematical expression of segment contributions where coefficient is assumed to be 1.0 unless otherwise noted.
For example, ""+A+B-C-D"" means 1.0 contribution from A and B and -1.0 contribution from C and D." )]
		public string Segments
		{
			get
			{
				return segmentsField;
			}
			set
			{
				if( segmentsField != null && segmentsField.Equals( value ) )
				{
					return;
				}
				segmentsField = value;
				OnPropertyChanged( "Segments" );
			}
		}

		/// <summary>
		/// The same skip-if-equal guard protects every quantity property in this class. Equality is
		/// decided by the quantity type's Equals.
		/// </summary>
		[Category( "Optional" )]
		[Description( "Detector gain in decibels. For ESEM this is enhanced gain." )]
		public Magnitude Gain
		{
			get
			{
				return gainField;
			}
			set
			{
				if( gainField != null && gainField.Equals( value ) )
				{
					return;
				}
				gainField = value;
				OnPropertyChanged( "Gain" );
			}
		}

		[Category( "Optional" )]
		[Description( "Detector offset in volts." )]
		public Voltage Offset
		{
			get
			{
				return offsetField;
			}
			set
			{
				if( offsetField != null && offsetField.Equals( value ) )
				{
					return;
				}
				offsetField = value;
				OnPropertyChanged( "Offset" );
			}
		}

		[Category( "Optional" )]
		[Description( "Additional signal boost after Gain and Offset is applied." )]
		public Magnitude EnhancedGain
		{
			get
			{
				return enhancedGainField;
			}
			set
			{
				if( enhancedGainField != null && enhancedGainField.Equals( value ) )
				{
					return;
				}
				enhancedGainField = value;
				OnPropertyChanged( "EnhancedGain" );
			}
		}

		[Category( "Optional" )]
		[Description( "Voltage of the grid on the ETD/CDEM/ICE." )]
		public Voltage GridVoltage
		{
			get
			{
				return gridVoltageField;
			}
			set
			{
				if( gridVoltageField != null && gridVoltageField.Equals( value ) )
				{
					return;
				}
				gridVoltageField = value;
				OnPropertyChanged( "GridVoltage" );
			}
		}

		[Category( "Optional" )]
		[Description( "Voltage of the suction tube on the TLD." )]
		public Voltage SuctionTubeVoltage
		{
			get
			{
				return suctionTubeVoltageField;
			}
			set
			{
				if( suctionTubeVoltageField != null && suctionTubeVoltageField.Equals( value ) )
				{
					return;
				}
				suctionTubeVoltageField = value;
				OnPropertyChanged( "SuctionTubeVoltage" );
			}
		}

		[Category( "Optional" )]
		[Description( "Voltage of the ESEM/CDEM detector front end." )]
		public Voltage FrontEndVoltage
		{
			get
			{
				return frontEndVoltageField;
			}
			set
			{
				if( frontEndVoltageField != null && frontEndVoltageField.Equals( value ) )
				{
					return;
				}
				frontEndVoltageField = value;
				OnPropertyChanged( "FrontEndVoltage" );
			}
		}

		[Category( "Optional" )]
		[Description( "Voltage of the converter electrode of the ICE detector." )]
		public Voltage ConverterElectrodeVoltage
		{
			get
			{
				return converterElectrodeVoltageField;
			}
			set
			{
				if( converterElectrodeVoltageField != null && converterElectrodeVoltageField.Equals( value ) )
				{
					return;
				}
				converterElectrodeVoltageField = value;
				OnPropertyChanged( "ConverterElectrodeVoltage" );
			}
		}

		[Category( "Optional" )]
		[Description( "Voltage on the Scintillator for ETD/ICE." )]
		public Voltage ScintillatorVoltage
		{
			get
			{
				return scintillatorVoltageField;
			}
			set
			{
				if( scintillatorVoltageField != null && scintillatorVoltageField.Equals( value ) )
				{
					return;
				}
				scintillatorVoltageField = value;
				OnPropertyChanged( "ScintillatorVoltage" );
			}
		}

		/// <summary>
		/// The contrast value of the detector from 0-100.
		/// </summary>
		[Category( "Optional" )]
		[Description( "Contrast voltage converted to decibels then normalized to a 0-100 user-facing value." )]
		public double? ContrastNormalized
		{
			get
			{
				return contrastNormalizedField;
			}
			set
			{
				// The equality check runs before the range check, so reassigning the current value
				// returns early without validation.
				if( contrastNormalizedField != null && contrastNormalizedField.Equals( value ) )
				{
					return;
				}
				// org value must be >= 0
				if( value.HasValue )
				{
					// Both bounds are inclusive. For example, 0.0 and 100.0 are stored, while
					// 100.5 throws before the field changes, leaving the previous value and
					// raising no notification.
					if( value.Value < 0.0 || value.Value > 100.0 )
					{
						throw new ArgumentOutOfRangeException( "value", "Normalized value must be between 0 and 100." );
					}
				}

				// A null value skips the range check and clears the setting.
				contrastNormalizedField = value;
				OnPropertyChanged( "ContrastNormalized" );
			}
		}

		/// <summary>
		/// The brightness value of the detector from 0-100.
		/// </summary>
		[Category( "Optional" )]
		[Description( "Value applied to detector inducing brightness then converted to a 0-100 user-facing value." )]
		public double? BrightnessNormalized
		{
			get
			{
				return brightnessNormalizedField;
			}
			set
			{
				if( brightnessNormalizedField != null && brightnessNormalizedField.Equals( value ) )
				{
					return;
				}
				// org value must be >= 0
				if( value.HasValue )
				{
					// This uses the same inclusive 0 to 100 rule as ContrastNormalized, checked
					// only for non-null values after the equality guard.
					if( value.Value < 0.0 || value.Value > 100.0 )
					{
						throw new ArgumentOutOfRangeException( "value", "Normalized value must be between 0 and 100." );
					}
				}

				brightnessNormalizedField = value;
				OnPropertyChanged( "BrightnessNormalized" );
			}
		}

		[Category( "Optional" )]
		[Description( "The CollectionAngleRange is the range (start-end) of semi-angles of the electrons that the (annular) detector can detect." )]
		public AngularRange? CollectionAngleRange
		{
			get
			{
				return collectionAngleRangeField;
			}
			set
			{
				// The field is a nullable value, so comparing against null tests HasValue, and
				// Equals compares the wrapped ranges.
				if( collectionAngleRangeField != null && collectionAngleRangeField.Equals( value ) )
				{
					return;
				}
				collectionAngleRangeField = value;
				OnPropertyChanged( "CollectionAngleRange" );
			}
		}

		#endregion Public Properties

		//------------------------------

		#region ShouldSerialize Methods (14)

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeMixContribution( )
		{
			// The check goes through the MixContribution getter, so on an unset instance the call
			// itself creates and stores a default RatioPlusMinus before the helper sees it.
			return ShouldSerializeHelpers.ShouldSerialize( MixContribution );
		}

		/// <summary>
		/// XmlSerializer and the component model find these methods by the ShouldSerialize plus
		/// property-name convention. Renaming a property without renaming its method silently stops
		/// them from being used for that property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeSignal( )
		{
			return ShouldSerializeHelper.ShouldSerialize( Signal );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeSegments( )
		{
			return ShouldSerializeHelper.ShouldSerialize( Segments );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeGain( )
		{
			return ShouldSerializeHelper.ShouldSerialize( Gain );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeOffset( )
		{
			return ShouldSerializeHelper.ShouldSerialize( Offset );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeEnhancedGain( )
		{
			return ShouldSerializeHelper.ShouldSerialize( EnhancedGain );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeGridVoltage( )
		{
			return ShouldSerializeHelper.ShouldSerialize( GridVoltage );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeSuctionTubeVoltage( )
		{
			return ShouldSerializeHelper.ShouldSerialize( SuctionTubeVoltage );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeFrontEndVoltage( )
		{
			return ShouldSerializeHelper.ShouldSerialize( FrontEndVoltage );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeConverterElectrodeVoltage( )
		{
			return ShouldSerializeHelper.ShouldSerialize( ConverterElectrodeVoltage );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeScintillatorVoltage( )
		{
			return ShouldSerializeHelper.ShouldSerialize( ScintillatorVoltage );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeContrastNormalized( )
		{
			// The nullable double is handed straight to the helper, so the helper decides whether
			// null counts as unset.
			return ShouldSerializeHelper.ShouldSerialize( ContrastNormalized );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeBrightnessNormalized( )
		{
			return ShouldSerializeHelper.ShouldSerialize( BrightnessNormalized );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool ShouldSerializeCollectionAngleRange( )
		{
			// The nullable AngularRange is passed to the same helper class as MixContribution.
			return ShouldSerializeHelpers.ShouldSerialize( CollectionAngleRange );
		}

		#endregion ShouldSerialize Methods

		//------------------------------

		#region Explicit Interface Implementations - IScanningDetector (10)

		double? IScanningDetector.ConverterElectrodeVoltage
		{
			get
			{
				// The getter relies on a conversion from Voltage to double? defined on the
				// quantity type. A null field therefore depends on how that conversion handles
				// null.
				return ConverterElectrodeVoltage;
			}
			set
			{
				// A double is wrapped in a new Voltage and null clears the setting. The public
				// setter runs, so the equality guard and change notification still apply.
				ConverterElectrodeVoltage = value.HasValue ? new Voltage( value.Value ) : null;
			}
		}

		double? IScanningDetector.EnhancedGain
		{
			get
			{
				return EnhancedGain;
			}
			set
			{
				// A double becomes a new Magnitude, so even an equal value goes through
				// Magnitude.Equals before any notification is raised.
				EnhancedGain = value.HasValue ? new Magnitude( value.Value ) : null;
			}
		}

		double? IScanningDetector.FrontEndVoltage
		{
			get
			{
				return FrontEndVoltage;
			}
			set
			{
				FrontEndVoltage = value.HasValue ? new Voltage( value.Value ) : null;
			}
		}

		double? IScanningDetector.Gain
		{
			get
			{
				return Gain;
			}
			set
			{
				Gain = value.HasValue ? new Magnitude( value.Value ) : null;
			}
		}

		double? IScanningDetector.GridVoltage
		{
			get
			{
				return GridVoltage;
			}
			set
			{
				GridVoltage = value.HasValue ? new Voltage( value.Value ) : null;
			}
		}

		double? IScanningDetector.MixContribution
		{
			get
			{
				// This read goes through the lazy getter, so an unset field is first filled with a
				// default RatioPlusMinus.
				return MixContribution;
			}
			set
			{
				// Assigning null through the interface stores null, but any later read recreates a
				// default RatioPlusMinus.
				MixContribution = value.HasValue ? new RatioPlusMinus( value.Value ) : null;
			}
		}

		double? IScanningDetector.Offset
		{
			get
			{
				return Offset;
			}
			set
			{
				Offset = value.HasValue ? new Voltage( value.Value ) : null;
			}
		}

		double? IScanningDetector.ScintillatorVoltage
		{
			get
			{
				return ScintillatorVoltage;
			}
			set
			{
				ScintillatorVoltage = value.HasValue ? new Voltage( value.Value ) : null;
			}
		}

		double? IScanningDetector.SuctionTubeVoltage
		{
			get
			{
				return SuctionTubeVoltage;
			}
			set
			{
				SuctionTubeVoltage = value.HasValue ? new Voltage( value.Value ) : null;
			}
		}

		Range? IScanningDetector.CollectionAngleRange
		{
			get
			{
				// The value is cast between AngularRange? and Range? through conversions on those
				// types; null maps to null both ways.
				return (Range?)CollectionAngleRange;
			}
			set
			{
				// A present Range is cast to AngularRange and stored through the public setter,
				// and a missing one clears the setting.
				CollectionAngleRange = value.HasValue ? (AngularRange)value.Value : (AngularRange?)null;
			}
		}

		#endregion Explicit Interface Implementations

		//------------------------------

		#region Cloning and Copying

		public new IScanningDetectorQuantified Clone( )
		{
			// MemberwiseClone makes a shallow copy, so both instances refer to the same quantity
			// objects, strings and base-class reference fields. Because the method is declared
			// with new, a caller holding a base-class reference gets the base version instead.
			return (ScanningDetectorQuantified)MemberwiseClone( );
		}

		public new IScanningDetectorQuantified Copy( )
		{
			// Every value is assigned through the public setters. Quantity objects are reference
			// types, so the copy shares them with the source, while CustomProperties and
			// CustomSections get their own Copy. Reading MixContribution here also creates a
			// default on the source if it was unset.
			var detector = new ScanningDetectorQuantified
			{
				DetectorName = DetectorName, 
				DetectorType = DetectorType,
				Inserted = Inserted,
				Enabled = Enabled,
				CustomProperties = CustomProperties.Copy(),
				CustomSections = CustomSections.Copy(),
				MixContribution = MixContribution,
				Signal = Signal,
				Segments = Segments,
				Gain = Gain,
				Offset = Offset,
				EnhancedGain = EnhancedGain,
				GridVoltage = GridVoltage,
				SuctionTubeVoltage = SuctionTubeVoltage,
				FrontEndVoltage = FrontEndVoltage,
				ConverterElectrodeVoltage = ConverterElectrodeVoltage,
				ScintillatorVoltage = ScintillatorVoltage,
				ContrastNormalized = ContrastNormalized,
				BrightnessNormalized = BrightnessNormalized,
				CollectionAngleRange = CollectionAngleRange
			};
			// Like Clone, this hides the base Copy with new rather than overriding it, so the call
			// reaches this version only through this class or its interface type.
			return detector;
		}

		#endregion Cloning and Copying

		//------------------------------

		#region Fields (14)

		[EditorBrowsable( EditorBrowsableState.Never )]
		private double? contrastNormalizedField;

		/// <summary>
		/// The backing fields are hidden from IntelliSense through EditorBrowsable. For the
		/// nullable and reference fields, null means the setting is absent.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		private double? brightnessNormalizedField;

		[EditorBrowsable( EditorBrowsableState.Never )]
		private AngularRange? collectionAngleRangeField;

		/// <summary>
		/// This field is null only until MixContribution is first read, or after null is assigned
		/// to it.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		private RatioPlusMinus mixContributionField;

		[EditorBrowsable( EditorBrowsableState.Never )]
		private string signalField;

		[EditorBrowsable( EditorBrowsableState.Never )]
		private string segmentsField;

		/// <summary>
		/// The Magnitude and Voltage fields are reference types, so the setters compare them with
		/// null before calling Equals.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		private Magnitude gainField;

		[EditorBrowsable( EditorBrowsableState.Never )]
		private Voltage offsetField;

		[EditorBrowsable( EditorBrowsableState.Never )]
		private Magnitude enhancedGainField;

		[EditorBrowsable( EditorBrowsableState.Never )]
		private Voltage gridVoltageField;

		[EditorBrowsable( EditorBrowsableState.Never )]
		private Voltage suctionTubeVoltageField;

		[EditorBrowsable( EditorBrowsableState.Never )]
		private Voltage frontEndVoltageField;

		[EditorBrowsable( EditorBrowsableState.Never )]
		private Voltage converterElectrodeVoltageField;

		[EditorBrowsable( EditorBrowsableState.Never )]
		private Voltage scintillatorVoltageField;

		#endregion Fields
	}
}

/*
 * Holds the configuration and acquisition readings of a signal-producing detector as unit-bearing
 * quantity objects, adding angles, timing, count rates, binning, shutters and energy calibration
 * to the base detector. Each setter stores its value and calls the base OnPropertyChanged, except
 * when the stored value already equals the new one. A ShouldSerialize method beside each property
 * lets the XML serializer and designers ask whether to write that value. An explicit
 * IAnalyticalDetector implementation exposes the same fields as doubles and System.Drawing.Point,
 * converting into quantity types on write, so both views read and write one set of fields. Clone
 * and Copy duplicate the object at two different depths.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Rendario.Common.Quantities;
using Rendario.Common.Metadata.Interfaces;
using Rendario.Common.Metadata.Interfaces.Quantified;
using Rendario.Common.Metadata.Interfaces.DataTypes;
namespace Rendario.Common.Metadata
{
  /// <summary>
  /// A signal-producing device store in  the AcquisitionSystem.
  /// </summary>
  [Serializable]
  [System.Xml.Serialization.XmlType("AnalyticalDetector")]
  [TypeConverter(typeof(DetectorConverter))]
  [DescriptionAttribute("Properties that apply to analytical detectors.")]
  public class AnalyticalDetectorQuantified : DetectorQuantified, IAnalyticalDetectorQuantified, IAnalyticalDetector
  {
    #region Fields
    /// <summary>
    /// Each field backs the public property of the same name, and null means the value was never
    /// set. Only mixContributionField and shuttersField are replaced by a fresh default object when
    /// their getter finds them null.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private RatioPlusMinus mixContributionField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private Angle elevationAngleField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private Angle azimuthAngleField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private SolidAngle collectionAngleField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private ElectronVolt dispersionField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private Time pulseProcessTimeField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private Time realTimeField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private Time liveTimeField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private Frequency inputCountRateField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private Frequency outputCountRateField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private PointUInt? binningField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private ShutterCollection shuttersField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private ShutterState? shutterStateField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private Voltage offsetEnergyField;
    [EditorBrowsable(EditorBrowsableState.Never)]
    private ElectronVolt electronicsNoiseField;

    #endregion Fields

    #region Constructors

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to rebuild the object, and Copy uses
    /// it as the starting point before assigning every property.
    /// </summary>
    public AnalyticalDetectorQuantified()
    {
    }
    /// <summary>
    /// Sets the two base identity properties and the dispersion. All three assignments go through
    /// their setters, so a change notification is raised for each one that changes.
    /// </summary>
    public AnalyticalDetectorQuantified(string detectorName, string detectorType, ElectronVolt dispersion)
    {
      this.DetectorName = detectorName;
      this.DetectorType = detectorType;
      this.Dispersion = dispersion;
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Gets or sets the mix contributions.
    /// </summary>
    /// <value>The mix contributions.</value>
    [Category("Optional")]
    [DescriptionAttribute("Amount this detector signal contributes to the final result. -1 means inverted. Can be proportion. If only one signal, would be 1.0.")]
    public RatioPlusMinus MixContribution
    {
      get
      {
        // Reading never returns null. A null field is replaced by a new default RatioPlusMinus and
        // stored, so later reads return the same instance, and assigning null only lasts until the
        // next read.
        return mixContributionField ?? (mixContributionField = new RatioPlusMinus());
      }
      set
      {
        // The quantity's Equals decides whether the value changed. When the field is still null
        // the check is skipped, so assigning null to an unset property still stores it and raises
        // the notification.
        if (mixContributionField != null && mixContributionField.Equals(value))
        {
          return;
        }
        mixContributionField = value;

        this.OnPropertyChanged("MixContribution");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeMixContribution()
    {
      // This goes through the getter, so the helper always receives an object rather than null,
      // and calling it creates the default value on an object that had none.
      return ShouldSerializeHelpers.ShouldSerialize(MixContribution);
    }
    /// <summary>
    /// Gets or sets the elevation angle.
    /// </summary>
    /// <value>The elevation angle.</value>
    [Category("Optional")]
    [DescriptionAttribute("The angle between the center of the detector and the horizontal plane.")]
    public Angle ElevationAngle
    {
      get
      {
        return elevationAngleField;
      }
      set
      {
        // Trace: a stored Angle equal to the new one returns early with no event. A stored null,
        // or a different Angle, falls through, so the field is overwritten and ElevationAngle is
        // announced to listeners.
        if (elevationAngleField != null && elevationAngleField.Equals(value))
        {
          return;
        }
        elevationAngleField = value;

        this.OnPropertyChanged("ElevationAngle");
      }
    }
    /// <summary>
    /// XmlSerializer and the ComponentModel designers call a public ShouldSerialize{PropertyName}
    /// method to decide whether to emit the property, so the method name must match the property
    /// name exactly.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeElevationAngle()
    {
      return ShouldSerializeHelper.ShouldSerialize(ElevationAngle);
    }    
    /// <summary>
    /// Gets or sets the azimuth angle.
    /// </summary>
    /// <value>The azimuth angle.</value>
    [Category("Optional")]
    [DescriptionAttribute("The Azimuthal angle between the center of the detector and the primary tilt axis.")]
    public Angle AzimuthAngle
    {
      get
      {
        return azimuthAngleField;
      }
      set
      {
        if (azimuthAngleField != null && azimuthAngleField.Equals(value))
        {
          return;
        }
        azimuthAngleField = value;

        this.OnPropertyChanged("AzimuthAngle");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeAzimuthAngle()
    {
      return ShouldSerializeHelper.ShouldSerialize(AzimuthAngle);
    }    
    /// <summary>
    /// Gets or sets the collection angle.
    /// </summary>
    /// <value>The collection angle.</value>
    [Category("Optional")]
    [DescriptionAttribute("The solid angle subtended by the active area of the detector at the sample.")]
    public SolidAngle CollectionAngle
    {
      get
      {
        return collectionAngleField;
      }
      set
      {
        if (collectionAngleField != null && collectionAngleField.Equals(value))
        {
          return;
        }
        collectionAngleField = value;

        this.OnPropertyChanged("CollectionAngle");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeCollectionAngle()
    {
      return ShouldSerializeHelper.ShouldSerialize(CollectionAngle);
    }    
    /// <summary>
    /// Gets or sets the dispersion.
    /// </summary>
    /// <value>The dispersion.</value>
    [Category("Optional")]
    [DescriptionAttribute("Dispersion setting indicating electron-volts per channel.")]
    public ElectronVolt Dispersion
    {
      get
      {
        return dispersionField;
      }
      set
      {
        // The three-argument constructor also assigns this property, so a detector built that way
        // starts with a dispersion, in eV per channel, unless null was passed.
        if (dispersionField != null && dispersionField.Equals(value))
        {
          return;
        }
        dispersionField = value;

        this.OnPropertyChanged("Dispersion");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeDispersion()
    {
      return ShouldSerializeHelper.ShouldSerialize(Dispersion);
    }    
    /// <summary>
    /// Gets or sets the pulse process time.
    /// </summary>
    /// <value>The pulse process time.</value>
    [Category("Optional")]
    [DescriptionAttribute("Time in seconds to shape a pulse and during which no other pulses can be accepted.")]
    public Time PulseProcessTime
    {
      get
      {
        return pulseProcessTimeField;
      }
      set
      {
        if (pulseProcessTimeField != null && pulseProcessTimeField.Equals(value))
        {
          return;
        }
        pulseProcessTimeField = value;

        this.OnPropertyChanged("PulseProcessTime");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializePulseProcessTime()
    {
      return ShouldSerializeHelper.ShouldSerialize(PulseProcessTime);
    }    
    /// <summary>
    /// Gets or sets the real time.
    /// </summary>
    /// <value>The real time.</value>
    [Category("Optional")]
    [DescriptionAttribute("Total time in seconds to do the acquisition which includes live time and dead time.")]
    public Time RealTime
    {
      get
      {
        return realTimeField;
      }
      set
      {
        if (realTimeField != null && realTimeField.Equals(value))
        {
          return;
        }
        realTimeField = value;

        this.OnPropertyChanged("RealTime");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeRealTime()
    {
      return ShouldSerializeHelper.ShouldSerialize(RealTime);
    }    
    /// <summary>
    /// Gets or sets the live time.
    /// </summary>
    /// <value>The live time.</value>
    [Category("Optional")]
    [DescriptionAttribute("The effective acquisition time. Real time minus dead time.")]
    public Time LiveTime
    {
      get
      {
        return liveTimeField;
      }
      set
      {
        if (liveTimeField != null && liveTimeField.Equals(value))
        {
          return;
        }
        liveTimeField = value;

        this.OnPropertyChanged("LiveTime");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeLiveTime()
    {
      return ShouldSerializeHelper.ShouldSerialize(LiveTime);
    }    
    /// <summary>
    /// Gets or sets the input count rate.
    /// </summary>
    /// <value>The input count rate.</value>
    [Category("Optional")]
    [DescriptionAttribute("How many photons per second are detected during input.")]
    public Frequency InputCountRate
    {
      get
      {
        return inputCountRateField;
      }
      set
      {
        if (inputCountRateField != null && inputCountRateField.Equals(value))
        {
          return;
        }
        inputCountRateField = value;

        this.OnPropertyChanged("InputCountRate");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeInputCountRate()
    {
      return ShouldSerializeHelper.ShouldSerialize(InputCountRate);
    }
    
    /// <summary>
    /// Gets or sets the output count rate.
    /// </summary>
    /// <value>The output count rate.</value>
    [Category("Optional")]
    [DescriptionAttribute("How many photons per second are counted.")]
    public Frequency OutputCountRate
    {
      get
      {
        return outputCountRateField;
      }
      set
      {
        if (outputCountRateField != null && outputCountRateField.Equals(value))
        {
          return;
        }
        outputCountRateField = value;

        this.OnPropertyChanged("OutputCountRate");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeOutputCountRate()
    {
      return ShouldSerializeHelper.ShouldSerialize(OutputCountRate);
    }        
    /// <summary>
    /// Gets or sets the binning.
    /// </summary>
    /// <value>The binning.</value>
    [Category("Optional")]
    [DescriptionAttribute("Number of pixels (in X,Y respectively) whose combined signal produces one pixel output.")]
    public PointUInt? Binning
    {
      get
      {
        return binningField;
      }
      set
      {
        // HasValue guards the nullable comparison. Replacing (2,2) with (2,2) returns early,
        // replacing (2,2) with null stores null and notifies, and assigning null over null also
        // notifies because the guard is false.
        if (binningField.HasValue && binningField.Equals(value))
        {
          return;
        }
        binningField = value;

        this.OnPropertyChanged("Binning");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeBinning()
    {
      return ShouldSerializeHelpers.ShouldSerialize(Binning);
    }
    /// <summary>
    /// Gets or sets the shutter.
    /// </summary>
    /// <value>The shutter.</value>
    [Category("Optional")]
    [DescriptionAttribute("List of which shutter types were in effect for detection. Can be combination of 1 or more.")]
    public ShutterCollection Shutters
    {
      get
      {
        // Same lazy pattern as MixContribution: callers can add shutters to the returned
        // collection without a null check, and those additions change the stored collection
        // directly without raising a Shutters notification.
        return shuttersField ?? (shuttersField = new ShutterCollection());
      }
      set
      {
        if (shuttersField != null && shuttersField.Equals(value))
        {
          return;
        }
        shuttersField = value;

        this.OnPropertyChanged("Shutters");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeShutters()
    {
      // Because it reads through the getter, the helper sees an empty collection rather than null
      // when no shutters were set.
      return ShouldSerializeHelpers.ShouldSerialize(Shutters);
    }
    /// <summary>
    /// Gets or sets the state of the shutter.
    /// </summary>
    /// <value>The state of the shutter.</value>
    [Category("Optional")]
    [DescriptionAttribute("The state of the mechanical shutter.")]
    public ShutterState? ShutterState
    {
      get
      {
        return this.shutterStateField;
      }
      set
      {
        // The guard works as it does for Binning, so only a stored, equal state skips the
        // notification.
        if (shutterStateField.HasValue && shutterStateField.Equals(value))
        {
          return;
        }
        shutterStateField = value;

        this.OnPropertyChanged("ShutterState");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeShutterState()
    {
      // Casting the nullable enum to Enum boxes it. An unset state becomes a null reference and a
      // set state becomes the boxed enum value, which the helper then examines.
      return ShouldSerializeHelpers.ShouldSerialize((Enum)this.ShutterState);
    }
    /// <summary>
    /// Gets or sets the offset energy.
    /// </summary>
    /// <value>The offset energy.</value>
    [Category("Optional")]
    [DescriptionAttribute("The start energy of bin 0, this would be in binary data when acquiring a spectrum, when collecting spectrum events this value has to be in the Metadata.")]
    public Voltage OffsetEnergy
    {
      get
      {
        return offsetEnergyField;
      }
      set
      {
        if (offsetEnergyField != null && offsetEnergyField.Equals(value))
        {
          return;
        }
        offsetEnergyField = value;

        this.OnPropertyChanged("OffsetEnergy");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeOffsetEnergy()
    {
      return ShouldSerializeHelper.ShouldSerialize(OffsetEnergy);
    }    
    /// <summary>
    /// Gets or sets the electronics noise.
    /// </summary>
    /// <value>The electronics noise.</value>
    [Category("Optional")]
    [DescriptionAttribute("The noise in the spectrum caused by the electronics. Defined as the standard deviation, a typical value is 30 eV.")]
    public ElectronVolt ElectronicsNoise
    {
      get
      {
        return electronicsNoiseField;
      }
      set
      {
        // The description gives the noise as a standard deviation in eV, held as an ElectronVolt
        // quantity in the same unit type as Dispersion.
        if (electronicsNoiseField != null && electronicsNoiseField.Equals(value))
        {
          return;
        }
        electronicsNoiseField = value;

        this.OnPropertyChanged("ElectronicsNoise");
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual bool ShouldSerializeElectronicsNoise()
    {
      return ShouldSerializeHelper.ShouldSerialize(ElectronicsNoise);
    }
    #endregion Properties

    #region DoubleAccessorProperties   

    /// <summary>
    /// The explicit implementations are reached only through an IAnalyticalDetector reference. Each
    /// getter returns the quantity where a double? is expected, which relies on a conversion from
    /// that quantity type to double?.
    /// </summary>
    double? IAnalyticalDetector.AzimuthAngle
    {
      get { return AzimuthAngle; }
      // A null double clears the angle. A value such as 30.0 is wrapped in a new Angle and passed
      // to the quantity-typed setter, so the equality check and the notification still apply.
      set { AzimuthAngle = value.HasValue ? new Angle(value.Value) : null; }
    }

    System.Drawing.Point? IAnalyticalDetector.Binning
    {
      // The conversion to a System.Drawing.Point, including the handling of an unset binning, is
      // left to the helper.
      get { return ConvertToNonQuantifiedHelpers.GetNullableDrawingPoint(Binning); }
      set
      {
        if (value.HasValue)
        {
          // Each int coordinate is cast to uint, so Point(2, 4) becomes PointUInt(2, 4) and
          // reaches the Binning setter, which then performs its own equality check.
          Binning = new PointUInt((uint)value.Value.X, (uint)value.Value.Y);
        }
        else
        {
          // Clearing through this view stores null in binningField, and ShouldSerializeBinning
          // then receives an unset value.
          Binning = null;
        }
      }
    }

    double? IAnalyticalDetector.CollectionAngle
    {
      get { return CollectionAngle; }
      // Compares with null instead of using HasValue, which gives the same result for a double?:
      // null clears the solid angle and any number is wrapped in a new SolidAngle.
      set { CollectionAngle = value == null ? null : new SolidAngle(value.Value); }
    }

    double? IAnalyticalDetector.Dispersion
    {
      get { return Dispersion; }
      set { Dispersion = value.HasValue ? new ElectronVolt(value.Value) : null; }
    }

    double? IAnalyticalDetector.ElevationAngle
    {
      get { return ElevationAngle; }
      set { ElevationAngle = value.HasValue ? new Angle(value.Value) : null; }
    }

    double? IAnalyticalDetector.InputCountRate
    {
      get { return InputCountRate; }
      set { InputCountRate = value.HasValue ? new Frequency(value.Value) : null; }
    }

    double? IAnalyticalDetector.LiveTime
    {
      get { return LiveTime; }
      set { LiveTime = value.HasValue ? new Time(value.Value) : null; }
    }

    double? IAnalyticalDetector.MixContribution
    {
      get { return MixContribution; }
      // Assigning null clears the field, but the next read of the quantity-typed property creates
      // a new default RatioPlusMinus, so this view's getter then converts that default rather than
      // reporting null.
      set { MixContribution = value.HasValue ? new RatioPlusMinus(value.Value) : null; }
    }

    double? IAnalyticalDetector.OutputCountRate
    {
      get { return OutputCountRate; }
      set { OutputCountRate = value.HasValue ? new Frequency(value.Value) : null; }
    }

    double? IAnalyticalDetector.PulseProcessTime
    {
      get { return PulseProcessTime; }
      set { PulseProcessTime = value.HasValue ? new Time(value.Value) : null; }
    }

    double? IAnalyticalDetector.RealTime
    {
      get { return RealTime; }
      set { RealTime = value.HasValue ? new Time(value.Value) : null; }
    }

    double? IAnalyticalDetector.OffsetEnergy
    {
      get { return OffsetEnergy; }
      set { OffsetEnergy = value.HasValue ? new Voltage(value.Value) : null; }
    }
    /// <summary>
    /// Both this view and the quantity view write electronicsNoiseField, so a value set here shows
    /// up immediately on ElectronicsNoise as an ElectronVolt.
    /// </summary>
    double? IAnalyticalDetector.ElectronicsNoise
    {
      get { return ElectronicsNoise; }
      set { ElectronicsNoise = value.HasValue ? new ElectronVolt(value.Value) : null; }
    }

    #endregion DoubleAccessorProperties

    public IAnalyticalDetectorQuantified Clone()
    {
      // MemberwiseClone copies only the field values, so the clone shares every quantity object,
      // the shutter collection and any reference fields of the base with the original. Changing a
      // shared collection through either object shows up in both, and no setters or notifications
      // run.
      return (IAnalyticalDetectorQuantified)this.MemberwiseClone();
    }

    /// <summary>
    /// Builds a new object through the setters, so each property assignment can raise a
    /// notification on the copy. CustomProperties, CustomSections and Shutters get their own Copy,
    /// while the quantity objects are assigned by reference and shared with the source.
    /// </summary>
    public IAnalyticalDetectorQuantified Copy()
    {
      // The MixContribution and Shutters getters run on the source during this initializer, so
      // copying an object that lacks them creates their default values on the original as well as
      // on the copy.
      return new AnalyticalDetectorQuantified
      {
        DetectorName = this.DetectorName,
        DetectorType = this.DetectorType,
        Inserted = this.Inserted,
        Enabled = this.Enabled,
        CustomProperties = this.CustomProperties.Copy(),
        CustomSections = this.CustomSections.Copy(),
        MixContribution = this.MixContribution,
        ElevationAngle = this.ElevationAngle,
        AzimuthAngle = this.AzimuthAngle,
        CollectionAngle = this.CollectionAngle,
        Dispersion = this.Dispersion,
        PulseProcessTime = this.PulseProcessTime,
        RealTime = this.RealTime,
        LiveTime = this.LiveTime,
        InputCountRate = this.InputCountRate,
        OutputCountRate = this.OutputCountRate,
        Binning = this.Binning,
        Shutters = this.Shutters.Copy(),
        ShutterState = this.ShutterState,
        OffsetEnergy = this.OffsetEnergy,
        ElectronicsNoise = this.ElectronicsNoise
      };
    }
  }
}

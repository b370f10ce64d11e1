#pragma warning disable 108
using System;
using System.ComponentModel;

namespace Rendario.Common.Metadata{
  ///<summary> Unit of acquisition </summary>
  [Serializable]
  public enum AcquisitionUnit {
    /// <summary>
    /// Members are numbered from 1, so default(T), which is 0, matches no member and
    /// ShouldSerialize(Enum) skips an unassigned field. Values are explicit because serialized data
    /// holds the number; renumbering changes how stored values read back.
    /// </summary>
    Pixel = 1,
    Spectrum = 2,
    CameraImage = 3,
  }

  ///<summary> Aperture mechanism type </summary>
  [Serializable]
  public enum ApertureMechanismType {
    Manual = 1,
    Motorized = 2,
    /// <summary>
    /// Unknown is a defined member and is written like any other; only numbers outside the declared
    /// set are skipped.
    /// </summary>
    Unknown = 3,
  }

  ///<summary> Aperture type </summary>
  [Serializable]
  public enum ApertureType {
    Slit = 1,
    Cicular = 2,
    Biprism = 3,
    Retracted = 4,
    None = 5,
    EnergySlit = 6,
    FaradayCup = 7,
    Unknown = 8,
  }

  ///<summary> Beam type </summary>
  [Serializable]
  public enum BeamType {
    Electron = 1,
    Ion = 2,
    Photon = 3,
    Infrared = 4,
    Optical = 5,
    Unknown = 6,
  }

  ///<summary> Composition type </summary>
  [Serializable]
  public enum CompositionType {
    Single = 1,
    Series = 2,
    Rectangle = 3,
  }

  ///<summary> Dark gain correction type </summary>
  [Serializable]
  public enum DarkGainCorrectionType {
    None = 1,
    Dark = 2,
    DarkGain = 3,
  }

  ///<summary> Encoding of the binary data </summary>
  [Serializable]
  public enum Encoding {
    Unsigned = 1,
    Signed = 2,
    Float = 3,
    RGB = 4,
    RGBA = 5,
    BGR = 6,
    Complex_Float_Half = 7,
    Complex_Float = 8,
  }

  ///<summary> Entrance aperture type </summary>
  [Serializable]
  public enum EntranceApertureType {
    Circular = 1,
    Mask = 2,
  }

  ///<summary> Exposure mode </summary>
  [Serializable]
  public enum ExposureMode {
    Single = 1,
    Double = 2,
  }

  ///<summary> High magnification mode </summary>
  [Serializable]
  public enum HighMagnificationMode {
    Mi = 1,
    SA = 2,
    Mh = 3,
    None = 4,
  }

  ///<summary> Illumination mode </summary>
  [Serializable]
  public enum IlluminationMode {
    Parallel = 1,
    Probe = 2,
    ProbeLargeAngle = 3,
    C2Off = 4,
    C3Off = 5,
    Free = 6,
    None = 7,
  }

  ///<summary> Needle state </summary>
  [Serializable]
  public enum NeedleState {
    Offline = 1,
    Inserted = 2,
    Retracted = 3,
    Inserting = 4,
    Retracting = 5,
    Error = 6,
    MaskOnline = 7,
    Venting = 8,
    Unknown = 9,
  }

  ///<summary> Objective lens mode </summary>
  [Serializable]
  public enum ObjectiveLensMode {
    LM = 1,
    HM = 2,
    Lorentz = 3,
  }

  ///<summary> Operating mode </summary>
  [Serializable]
  public enum OperatingMode {
    TEM = 1,
    STEM = 2,
  }

  ///<summary> Probe mode </summary>
  [Serializable]
  public enum ProbeMode {
    Nanoprobe = 1,
    Microprobe = 2,
  }

  ///<summary> Projector mode </summary>
  [Serializable]
  public enum ProjectorMode {
    Diffraction = 1,
    Imaging = 2,
  }

  ///<summary> Raw data type </summary>
  [Serializable]
  public enum RawDatatype {
    /// <summary>
    /// None = 0 is the exception: the default value is a defined member, so an unassigned
    /// RawDatatype is still written.
    /// </summary>
    None = 0,
    Boolean = 1,
    DateTime = 2,
    Double = 3,
    Int = 4,
    String = 5,
  }

  ///<summary> Shutter state </summary>
  [Serializable]
  public enum ShutterState {
    Unknown = 1,
    Opening = 2,
    Closing = 3,
    Opened = 4,
    Closed = 5,
  }

  ///<summary> Shutter type </summary>
  [Serializable]
  public enum ShutterType {
    /// <summary>
    /// Obsolete members keep numbers 1 to 4 so stored values still map to a name. Using them in
    /// code raises a compiler warning, and EditorBrowsable Advanced can hide them from completion
    /// lists.
    /// </summary>
    [Obsolete("Set the ShutterPosition to this value instead.")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    PreSpecimen = 1,
    [Obsolete("Set the ShutterPosition to this value instead.")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    PostSpecimen = 2,
    [Obsolete("Set the ShutterPosition to this value instead.")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Camera = 3,
    [Obsolete("Set the ShutterPosition to this value instead.")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    Filter = 4,
    Rolling = 5,
    Mechanical = 6,
    Electrostatic = 7,
  }

  ///<summary> Source type </summary>
  [Serializable]
  public enum SourceType {
    FEG = 1,
    W = 2,
    LaB6 = 3,
    XFEG = 4,
    SFEG = 5,
    Monochromator = 6,
    Thermionic = 7,
    Tungsten = 8,
    Undefined = 9,
  }

  ///<summary> TEM operating sub mode </summary>
  [Serializable]
  public enum TEMOperatingSubMode {
    BrightField = 1,
    DarkField = 2,
    ACDarkField = 3,
    Holography = 4,
    None = 5,
  }

  ///<summary> Vacuum mode </summary>
  [Serializable]
  public enum VacuumMode {
    HighVacuum = 1,
    LowVacuum = 2,
    ESEM = 3,
    ETEM = 4,
    Vented = 5,
    Unknown = 6,
    Off = 7,
    Evacuating = 8,
    Stopping = 9,
    Ready = 10,
    Venting = 11,
    Error = 12,
  }
}
#pragma warning restore 108

using System;
using Rendario.Common.Metadata.Interfaces.DataTypes;


namespace Rendario.Common.Metadata.Interfaces
{
    /// <summary>   Interface for acquisition. </summary>

    public interface IAcquisition
    {
        /// <summary>   Gets or sets the acquisition start datetime. &lt;b&gt;Masked&lt;/b&gt; </summary>
        ///
        /// <value> The acquisition start datetime. </value>

        Nullable<DateTime> AcquisitionStartDatetime {get; set;}

        /// <summary>   Gets or sets the acquisition datetime. </summary>
        ///
        /// <value> The acquisition datetime. </value>

        DateTime AcquisitionDatetime {get; set;}

        /// <summary>   Gets or sets the acquisition identifier. </summary>
        ///
        /// <value> The acquisition identifier. </value>

        Nullable<System.Guid> AcquisitionID {get; set;}

        /// <summary>   Gets or sets the type of the beam. </summary>
        ///
        /// <value> The type of the beam. </value>

        Nullable<BeamType> BeamType {get; set;}

        /// <summary>   Gets or sets the type of the column. </summary>
        ///
        /// <value> The type of the column. </value>

        string ColumnType {get; set;}

        /// <summary>   Gets or sets the type of the source. </summary>
        ///
        /// <value> The type of the source. </value>

        Nullable<SourceType> SourceType {get; set;}

    }; 
}

/*
 * Builds a metadata document with core, instrument, scan, detector and stage values and writes it
 * to the single path given on the command line. It then reads the same file back and prints fields
 * of the loaded copy, not the in-memory one, so the output shows what survived the round trip. A
 * final validity check only changes the printed text. Exit codes are 2 for wrong arguments, 1 when
 * saving or loading fails, and 0 otherwise, even when the loaded document is not valid.
 */
using System;
using System.Drawing;
using Rendario.Common.Metadata;
using Rendario.Common.Quantities;

/// <summary>
/// Builds a small metadata document, saves it to the file named on the command line, loads it
/// back, validates it and prints what it read.
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        // Exactly one argument is accepted; passing none or two both print the usage text and exit
        // with code 2.
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: MetadataExample.exe FILE.xml");
            return 2;
        }

        var metadata = new MetadataQuantified(new CoreQuantified(Guid.NewGuid(), "MetadataExample", "1.0"));
        metadata.Core.FileDatetime = DateTime.Now;
        metadata.Instrument.Manufacturer = "Example Instruments";
        metadata.Instrument.InstrumentModel = "SEM 1";
        metadata.ScanSettings = new ScanSettingsQuantified(new Size(1024, 768)) { DwellTime = new Time(1e-6) };
        metadata.Detectors.Add(new ScanningDetectorQuantified { DetectorName = "ETD", DetectorType = "SE", GridVoltage = new Voltage(250) });
        metadata.StageSettings = new StageSettingsQuantified(new Length(0.001), new Length(0.002), new Length(0.0005));

        Exception exception;
        MetadataQuantified loaded;
        // The || short-circuits, so loading is tried only after a successful save, and exception
        // then holds the error of whichever step failed.
        if (!metadata.SaveToFile(args[0], out exception) || !MetadataQuantified.LoadFromFile(args[0], out loaded, out exception))
        {
            Console.Error.WriteLine("error: " + exception.Message);
            return 1;
        }

        var detector = loaded.Detectors.GetFirstScanningDetector();
        Console.WriteLine("file:           " + args[0]);
        Console.WriteLine("instrument:     {0} {1}", loaded.Instrument.Manufacturer, loaded.Instrument.InstrumentModel);
        Console.WriteLine("detector:       {0} ({1}), grid voltage {2}", detector.DetectorName, detector.DetectorType, ((ScanningDetectorQuantified)detector).GridVoltage);
        Console.WriteLine("dwell time:     " + loaded.ScanSettings.DwellTime);
        Console.WriteLine("scan size:      " + loaded.ScanSettings.ScanSize);
        Console.WriteLine("stage position: " + loaded.StageSettings.StagePosition);
        Console.WriteLine(loaded.IsValid(out exception) ? "valid" : "not valid: " + exception.Message);
        return 0;
    }
}

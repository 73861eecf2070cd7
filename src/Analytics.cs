/*
 * Reports each stage of startup (intro playback, expansion-file check and download, extraction and
 * scene loading) to AdjustProxy, to PReport, or to both. Every method is a stateless static call.
 * OBBDownProgress is the only one that takes an argument, and its progress value picks a token
 * from the OBBDowns table. PReport events carry a fixed name and a sequence index that mostly
 * rises by 1000 per stage, so the server can order a device's steps.
 */
using SLua;
using UnityEngine;

public class Analytics
{

    /// <summary>
    /// Indexed by progress in tenths (3 is 30%, as PReport's marks; 0 has no token), so progress
    /// outside 0..8 throws IndexOutOfRangeException.
    /// </summary>
    private static string[] OBBDowns = new string[9] { null, AdjustProxy.OBBDown_10, AdjustProxy.OBBDown_20, AdjustProxy.OBBDown_30,
        AdjustProxy.OBBDown_40, AdjustProxy.OBBDown_50, AdjustProxy.OBBDown_60, AdjustProxy.OBBDown_70, AdjustProxy.OBBDown_80 };

    public static void StartCG()
    {
        PReport.TrackEvent("StartCG ", 1000);
    }

    public static void EndCG()
    {
        PReport.TrackEvent("EndCG ", 2000);
    }

    public static void ManifestReadStarted()
    {
        AdjustProxy.TrackEvent(AdjustProxy.ManifestReadStarted);
        PReport.TrackEvent("ManifestReadStarted ", 3000);
    }

    public static void OBBExist()
    {
        AdjustProxy.TrackEvent(AdjustProxy.OBBExist);
        PReport.TrackEvent("OBBExist", 4000);
    }

    public static void OBBNotExist()
    {
        AdjustProxy.TrackEvent(AdjustProxy.OBBNotExist);
        PReport.TrackEvent("OBBNotExist", 5000);
    }

    public static void Click2DownOBB()
    {
        AdjustProxy.TrackEvent(AdjustProxy.Click2DownOBB);
        PReport.TrackEvent("Click2DownOBB", 6000);
    }

    public static void OBBDownProgress(int progress)
    {
        // progress picks the Adjust token directly, e.g. 5 sends OBBDown_50, while 0 passes the
        // table's null entry.
        AdjustProxy.TrackEvent(OBBDowns[progress]);
        // Only 3 and 6 reach PReport, so the server gets at most two download marks per run:
        // OBBDown30 at 7000 and OBBDown60 at 8000.
        if (progress == 3)
        {
            PReport.TrackEvent("OBBDown30", 7000);
        }
        else if (progress == 6)
        {
            PReport.TrackEvent("OBBDown60", 8000);
        }
    }

    public static void OBBDownCompleted()
    {
        AdjustProxy.TrackEvent(AdjustProxy.OBBDownCompleted);
        PReport.TrackEvent("OBBDownCompleted", 9000);
    }

    public static void CheckExtractStarted()
    {
        AdjustProxy.TrackEvent(AdjustProxy.CheckExtractStarted);
        PReport.TrackEvent("CheckExtractStarted", 10000);
    }

    public static void ExtractStarted()
    {
        AdjustProxy.TrackEvent(AdjustProxy.ExtractStarted);
        // PReport records this step as CheckDiskSucceed at 12000, one index after NotEnoughDisk's
        // 11000, so both outcomes of the disk check sit next to each other in the sequence.
        PReport.TrackEvent("CheckDiskSucceed", 12000);
    }

    public static void NotEnoughDisk()
    {
        AdjustProxy.TrackEvent(AdjustProxy.ExtractNotStarted);
        PReport.TrackEvent("NotEnoughDisk", 11000);
    }

    public static void Export7z()
    {
        // The three 7z steps (13000 to 15000) have no Adjust token and are seen only by PReport.
        PReport.TrackEvent("Export7z", 13000);
    }

    public static void Extract7z()
    {
        PReport.TrackEvent("Extract7z", 14000);
    }

    public static void Delete7z()
    {
        PReport.TrackEvent("Delete7z", 15000);
    }

    public static void ExtractCompleted()
    {
        AdjustProxy.TrackEvent(AdjustProxy.ExtractCompleted);
        PReport.TrackEvent("CheckExtract", 16000);
    }

    public static void BeginScene()
    {
        AdjustProxy.TrackEvent(AdjustProxy.LoadSceneStarted);
        PReport.TrackEvent("BeginScene", 17000);
    }

    public static void LoadSceneSucceed()
    {
        // Scene success goes only to Adjust; the PReport sequence ends at BeginScene's 17000.
        AdjustProxy.TrackEvent(AdjustProxy.LoadSceneSucceed);
    }
}

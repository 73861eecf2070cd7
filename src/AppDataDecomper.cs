/*
 * Unpacks a bundled 7z archive into the uncompressed assets folder while showing progress. Start
 * empties or creates that folder and starts a worker thread that copies pkg.7z out of the
 * application package, decodes it through the native library and deletes the copy, moving the
 * shared step field from 1 to 4 as it goes. Update runs on the main thread and reads step each
 * frame to drive the slider and label. At step 4 it starts a file-count check, which either
 * finishes with Done or starts the whole process over from Start.
 */
using UnityEngine;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using UnityEngine.UI;
using Hugula;
using ICSharpCode.SharpZipLib.Zip;
using Hugula.Utils;

public class AppDataDecomper : MonoBehaviour
{
    public Text lb;
    public Slider slider;
    public GameObject progress1;
    public System.Action onComplete;

   const string dll="lzma_dec";
    [DllImport(dll,EntryPoint="Decode7z")]
    private static extern int Decode7z(string from, string to);

    [DllImport(dll,EntryPoint="GetDecodeProgress")]
    static extern private int GetDecodeProgress(ref int total,ref int current);

    string streamingPath;
    string dataPath;
    string persistentDataPath;
    const string pkgName = "pkg.7z";
    float startTime;
    Thread th;
    /// <summary>
    /// The worker thread writes values 1 to 4 here; Update resets it to 0 once it sees 4, so the
    /// count check starts once per worker run.
    /// </summary>
    int step;
    /// <summary>
    /// jarTotal and jarCurrent are written by the worker during the copy and read by Update for the
    /// first part of the bar.
    /// </summary>
    long jarTotal;
    int jarCurrent;
    string tips1;
    string tips2;
    string tips3;

    void Start()
    {
        progress1.SetActive(false);
        lb.gameObject.SetActive(true);
        // When LoadingFirst reports an error, only its message is shown; no folder is touched and
        // no thread is started.
        if (LoadingFirst.errorMsg != null)
        {
            lb.text = LoadingFirst.errorMsg;
            return;
        }else
        {
            tips1 = Hugula.Localization.Get("first_archive_tips");
            tips2 = Hugula.Localization.Get("first_decompressing_tips");
            tips3 = Hugula.Localization.Get("first_decompressing_complete");
            slider.gameObject.SetActive(true);
        }

        dataPath = Application.dataPath;
        persistentDataPath = CUtils.uncompressStreamingAssetsPath;
        // Files left from an earlier run are deleted (directories stay), so the later count sees
        // only newly decoded files.
        if(Directory.Exists(persistentDataPath))
        {
            var files = Directory.GetFiles(persistentDataPath, "*.*", SearchOption.AllDirectories);
            for(int i=0;i<files.Length;i++)
            {
                File.Delete(files[i]);
            }
        }else
        {
            Directory.CreateDirectory(persistentDataPath);
        }
        streamingPath = Application.streamingAssetsPath;
        StartExport();
    }

    void Update()
    {

        if (step == 0) { }
        else if (step == 1)
        {
            // Copy progress fills the first 5% of the bar: 512 of 1024 bytes gives 0.5 × 0.05 =
            // 0.025.
            slider.value = GetPercent(jarCurrent, (int)jarTotal, 0.05f);
            lb.text = tips1;
        }
        else if (step == 2)
        {
            int total = 0;
            int current = 0;
            GetDecodeProgress(ref total, ref current);
            // Decoding fills the remaining 95% on top of that 5%: 30 of 60 gives 0.5 × 0.95 + 0.05
            // = 0.525, which the label shows as 52%.
            slider.value = GetPercent(current, total, 0.95f, 0.05f);
            lb.text = tips2;
        }
        else if (step == 4)
        {
            step = 0;
            StartCoroutine(YieldCheckLength());
        }

        if (step == 1 || step == 2)
            lb.text += (int)(slider.value * 100) + "%";

    }
    /// <summary>
    /// 需要比较7z解压出来的数量来判断是否完成
    /// </summary>
    /// <returns></returns>
    IEnumerator YieldCheckLength()
    {
        var path= CUtils.CheckWWWUrl(CUtils.PathCombine(Application.streamingAssetsPath, "seven_zip_info.txt"));
        using (WWW www = new WWW(path))
        {
            yield return www;
            if(www.error==null)
            {
                // The text file holds the expected number of decoded files; finishing needs at
                // least that many in the folder.
                int current=int.Parse(www.text);
                int len=Directory.GetFiles(persistentDataPath, "*.*", SearchOption.AllDirectories).Length;
                TLogger.LogSys(string.Format("target num is {0} and current num is {1}",current,len));
                if(current<=len)
                {
                    Done();
                    yield break;
                }               
            }else
            {
                Debug.LogError(www.error);
            }
            // On a load error or too few files, Start runs again, emptying the folder and
            // launching a new worker thread.
            Start();
        }
    }

    void Done()
    {

        slider.value = 1f;

      if (onComplete != null)
       onComplete();

        // tips3 is a format string whose {0} receives the seconds since StartExport.
        lb.text = string.Format(tips3, Time.realtimeSinceStartup - startTime);
        // Disabling the component stops Update, so the display stays as it is.
        this.enabled = false;
    }

    void StartExport()
    {
        this.jarTotal = 0;
        jarCurrent = 0;
        slider.value = 0;
        startTime = Time.realtimeSinceStartup;
        th = new Thread(Work);
        th.Start();
    }

    float GetPercent(int c, int t, float d, float prev = 0)
    {
        // The result is c/t scaled into the range from prev to prev + d.
        return ((float)c / t) * d + prev;
    }

    void Work()
    {
        step = 1;
        // The copy is deleted before step 4, so it never counts toward the file check.
        string path = Path.Combine(persistentDataPath, pkgName);
        ExtractFromStreamingAssets(dataPath, pkgName, path);
        step = 2;
        Decode7z(path, persistentDataPath);
        step = 3;
        File.Delete(path);
        step = 4;
    }

    void ExtractFromStreamingAssets(string archivePath, string relativePathFrom, string to)
    {

        // archivePath is the application package read as a zip, and the archive sits under
        // "assets/" inside it.
        using ZipFile file = new ZipFile(archivePath);
        // When the entry is missing, nothing is copied and jarTotal stays 0.
        int index = file.FindEntry("assets/" + relativePathFrom, false);
        if (index == -1) return;


        using (Stream stream = file.GetInputStream(index))
        {
            jarTotal = file[index].Size;
          
            using (FileStream fs = File.Create(to))
            {
                byte[] buffer = new byte[20 * 1024];
                while (true)
                {
                    int readLength = buffer.Length;
                    // Read returns 0 only at the end of the stream, which ends the loop; each read
                    // is added to jarCurrent before the bytes are written.
                    readLength = stream.Read(buffer, 0, readLength);
                    jarCurrent += readLength;
                    if (readLength > 0)
                    { 
                        fs.Write(buffer, 0, readLength);
                    }
                    else
                        break;
                }
                fs.Close();
            }
        }

    }
}

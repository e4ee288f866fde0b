/*
 * Keeps the app's settings in three in-memory packages (system options, window geometry, preset
 * list) and persists each to its own binary file under a data folder. The static constructor fixes
 * the file paths and creates default packages. Load_* and Save_* pass a package field by ref to
 * the generic Load/Save. GetData_* hand out refs to the same fields, so edits from elsewhere are
 * what gets saved. cLangs separately loads a language text file into a list of lines.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;

namespace asRandomWall_forMp4
{
    /// <summary>
    /// All state is static and shared across the process, with no locking between the accessors and
    /// Load/Save.
    /// </summary>
    public static class cSystemData
    {
        // 保存時のパス情報
        static private string ExtName;  // 拡張子
        static private string SaveDir;  //セーブ時のディレクトリ
        static private string SaveFileName_System;  //セーブ時のファイル名：システムデータ
        static private string SaveFileName_Window;  //セーブ時のファイル名：プログラムが表示しているウィンドウのデータ
        static private string SaveFileName_List;  //セーブ時のファイル名：サムネイル情報等のデータ
        public static string SavePath_Abs_System;  //セーブ時のパス+ファイル名
        public static string SavePath_Abs_Window;
        public static string SavePath_Abs_List;

        // データ保存用構造体
        static private DataPackage_System DP_System;
        static private DataPackage_Window DP_Window;
        static private DataPackage_List DP_List;


        // 初期化
        static cSystemData()
        {
            // 保存時のパス情報
            ExtName = ".ast06df";
            SaveDir = "data\\";
            SaveFileName_System = "system" + ExtName;
            SaveFileName_Window = "window" + ExtName;  //プログラムが生成するウィンドウのデータ
            SaveFileName_List = "list" + ExtName;  // 画像一覧等
            // GetFullPath resolves against the current working directory at the class's first use,
            // e.g. "data\\system.ast06df" becomes <cwd>\data\system.ast06df, so changing the
            // directory later does not move the files.
            SavePath_Abs_System = Path.GetFullPath(SaveDir + SaveFileName_System);
            SavePath_Abs_Window = Path.GetFullPath(SaveDir + SaveFileName_Window);
            SavePath_Abs_List = Path.GetFullPath(SaveDir + SaveFileName_List);

            // データパッケージ
            DP_System = new DataPackage_System();
            DP_Window = new DataPackage_Window();
            DP_List = new DataPackage_List();
        }

        /// <summary>
        /// データアクセス
        /// </summary>
        // システム
        public static ref DataPackage_System GetData_System() { return ref DP_System; }

        // ウィンドウ
        public static ref DataPackage_Window GetData_Window() { return ref DP_Window; }

        // リスト、サムネイル等
        public static ref DataPackage_List GetData_List() { return ref DP_List; }

        /// <summary>
        /// セーブ・ロード
        /// </summary>
        // データをシリアライズして保存する
        public static void Save<DPType>(ref DPType _dp, string _pathabs)
        {
            // Creates the data folder if needed; it does nothing when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(_pathabs));
            // FileMode.Create truncates an existing file, so a serialization failure partway
            // through leaves a partial file behind.
            using (FileStream fs = new FileStream(_pathabs, FileMode.Create, FileAccess.Write))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, _dp);
                fs.Close();
            }
        }

        // システム
        public static void Save_System() { Save<DataPackage_System>(ref DP_System, SavePath_Abs_System); }

        // ウィンドウ
        public static void Save_Window() { Save<DataPackage_Window>(ref DP_Window, SavePath_Abs_Window); }

        // リスト、サムネイル等
        public static void Save_List() { Save<DataPackage_List>(ref DP_List, SavePath_Abs_List); }

        // ファイルからデシリアライズしてメモリに読み込む
        public static void Load<DPType>(ref DPType _dp, string _pathabs)
        {
            // A missing file is not an error: _dp keeps its current value.
            if (File.Exists(_pathabs))
            {
                using (FileStream fs = new FileStream(_pathabs, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    // The binder is consulted for each type in the stream before it is created.
                    bf.Binder = new LoadBinder();
                    // The result replaces the caller's field only after Deserialize succeeds; an
                    // exception leaves the old package in place.
                    _dp = (DPType)bf.Deserialize(fs);
                    fs.Close();
                }
            }
        }

        // 読み込み時に許可するアセンブリを制限する
        private sealed class LoadBinder : SerializationBinder
        {
            /// <summary>
            /// Checks only the simple assembly name: this program's assembly, the core library and
            /// the one defining Rectangle; any other assembly throws.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                string asmName = new AssemblyName(assemblyName).Name;
                if (asmName != typeof(cSystemData).Assembly.GetName().Name
                    && asmName != typeof(object).Assembly.GetName().Name
                    && asmName != typeof(Rectangle).Assembly.GetName().Name)
                {
                    throw new SerializationException("Type not allowed: " + typeName);
                }
                // Null tells the formatter to resolve the type by its default rules.
                return null;
            }
        }

        // システム
        public static void Load_System() { Load<DataPackage_System>(ref DP_System, SavePath_Abs_System); }

        // ウィンドウ
        public static void Load_Window() { Load<DataPackage_Window>(ref DP_Window, SavePath_Abs_Window); }

        // リスト、サムネイル等
        public static void Load_List() { Load<DataPackage_List>(ref DP_List, SavePath_Abs_List); }

        /// <summary>
        /// データ保持用クラス
        /// </summary>
        [Serializable]
        public class DataPackage_System
        {
            public bool isBootChange;    //起動時に壁紙変更する
            public bool isRegistStartUp; //スタートアップ登録
            public bool isTaskTray; //タスクトレイ
            public bool isMiniBoot; //小窓で起動

            public int TrayClickType;   //タスクトレイのクリック操作の番号
            public int FuncType;     //機能指定の番号

            /// <summary>
            /// Empty string and "0" are the values used when no saved file exists, since
            /// serialization restores only fields from the file.
            /// </summary>
            public string Path_ffmpeg = ""; //ffmpeg.exeのパス
            public string TimeSec = "0";    //切り取り開始時間のデフォルト

            /// <summary>
            /// cLangs.Load turns this into a file name, e.g. "japanese" becomes
            /// "lang/japanese.txt".
            /// </summary>
            public string Lang = "japanese";    //使用言語
            public int DrawType = 1;    //マルチ映像の描画方法
            public DataPackage_System()
            {
            }
        }

        [Serializable]
        public class DataPackage_Window
        {
            // メインの位置、画面の大きさ
            public Rectangle FormBounds;
            public int lvhW1;
            public int lvhW2;
            public int splX;
            public DataPackage_Window()
            {
            }
        }

        [Serializable]
        public class DataPackage_List
        {
            /// <summary>
            /// Untyped list, so element types are fixed only by what callers add, and those types
            /// go through the binder on load.
            /// </summary>
            public ArrayList PresetData = new ArrayList();
            public DataPackage_List()
            {
            }
        }
    }

    public static class cLangs
    {
        /// <summary>
        /// Line i of the language file ends up at index i.
        /// </summary>
        public static List<string> strlist = new List<string>();

        public static void Load(string _lang)
        {
            string filename = "lang/" + _lang + ".txt";
            // If the file is missing, the method returns before Clear, so the previously loaded
            // strings stay.
            if (!File.Exists(filename))
            {
                return;
            }

            strlist.Clear();
            var sr = new System.IO.StreamReader(filename);
            // Peek returns -1 at end of stream; every line, including empty ones, is added so
            // indexes stay aligned.
            while (sr.Peek() > -1)
            {
                strlist.Add(sr.ReadLine());
            }
            sr.Close();
        }
    }
}

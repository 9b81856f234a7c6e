using System.Text.Json;
using System.ComponentModel;
using System.Diagnostics;

using Puzzle.UserControls;
using Puzzle.DialogForms;

namespace Puzzle.GameControl;

public class GameControl : UserControl
{
    // класс, с характеристиками игры
    public class Statictics
    {
        [System.Text.Json.Serialization.JsonIgnore]
        public Stopwatch time = new();                      // время (в милисекундах)
        [System.Text.Json.Serialization.JsonIgnore]
        public Stopwatch imageTipTime = new();              // время просмотра картинки-подсказки
        public int TimeOffset { get; set; }                 // для сохранения
        public int TipTimeOffset { get; set; }
        public int UsedTipsCount { get; set; } = 0;         // кол-во использованных подсказок (дополнительное время)
        public long FragmentsCount { get; set; }               // кол-во элементов игры
        [System.Text.Json.Serialization.JsonIgnore]
        public int Time => TimeOffset + (int)time.ElapsedMilliseconds; 
        [System.Text.Json.Serialization.JsonIgnore]
        public int TipTime => TipTimeOffset + (int)imageTipTime.ElapsedMilliseconds; 
        [System.Text.Json.Serialization.JsonIgnore]
        public const int AverageSpeed = 50;        // средняя скорость игрока
        [System.Text.Json.Serialization.JsonIgnore]
        public long Score => 100000*FragmentsCount*AverageSpeed/(Time+UsedTipsCount*20000+TipTime);     
        // счет игрока (в зависимости от сложности (кол-во элементов), затраченного времени и использования подсказки)
        public void Stop()
        {
            time.Stop();
            imageTipTime.Stop();
        }
    }

    // класс - сохранение игры
    public class Save
    {
        /// <summary>
        /// The tuples are stored as fields, so loading needs IncludeFields.
        /// </summary>
        public List<(int, int, int)> field;   // Fragment, Matrix, FinalIndex
        public List<int> tape;                // индификаторы Fragment
        public int tipsCount;
        public Statictics statictics;
    }

    private GameControl.Statictics statistics = new();

    public bool AntiFlicker
    {
        get;
        set;
    }

    /// <summary>
    /// Extended style 0x02000000 is WS_EX_COMPOSITED, set when AntiFlicker is false.
    /// </summary>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            if (!AntiFlicker)
                cp.ExStyle |= 0x02000000;
            return cp;
        }
    }

    protected override void OnLoad(EventArgs e)
    {
  
        base.OnLoad(e);
    }

    // перемешать список
    public List<T> Shuffle <T>(List<T> list)
    {
		Random random = new Random();
        List<T> anotherList = new List<T>();
        list = new List<T>(list);
        while (list.Count >= 1)
		{
            var obj = list[random.Next(list.Count)];
            anotherList.Add(obj);
			list.Remove(obj);
        }
        return anotherList;
    }

    // показать картинку-подсказку
    public void ShowImage()
    {
        flow.control.Visible = false;
        isImageViewing = true;
        // Game time pauses while the hint is shown and hint time runs instead, so viewing never
        // counts twice.
        statistics.time.Stop();
        statistics.imageTipTime.Start();
        flow.main.Visible = false;
    }

    // скрыть картинку-подсказку
    public void HideImage()
    {
        flow.control.Visible = true;
		isImageViewing = false;
        statistics.imageTipTime.Stop();
        statistics.time.Start();
        flow.main.Visible = true;
    }

    public void ShowTip()
    {

    }

    public void HideTip()
    {

    }

    public void Exit(bool save=false)
    {
        // Without saving, the first saves file whose name starts with the game prefix is marked
        // for deletion by the exit dialog.
        if (!save)
        {
            var di = new DirectoryInfo(Environment.CurrentDirectory+@"/saves/");
            var path = di.GetFiles().Where(t=>t.Name.StartsWith(game.AddGUID($""))).ToList();
            if (path.Count >= 1)
            {
                string path2 = Environment.CurrentDirectory + @"/saves/" + path[0].Name + ".txt";
                ExitForm.direction = path2;
                ExitForm.DeleteGame = true;
            }
        }
        Program.form.Visible = true;
        ExitForm.isQuit = true;
        VictoryForm.isVictory = true;
        Program.form.menuPanel.Visible = true;
        Program.loading.Process();
        // The gallery is replaced before and after building the new menu, so the menu starts with
        // an empty gallery.
        Program.gallery = new Gallery();
		Program.menu = new MenuControl();

		Program.SetContent(Program.menu.images, Program.images);
        Program.SetContent(Program.menu.choice, Program.choice);
        Program.form.Controls.Remove(this);
		Program.gallery = new Gallery();

		// Fragments and connections are static and must be cleared or they carry over into the
		// next game.
		FragmentSh.DestroyFragments();
        flow.main.Controls.Clear();
        Connections.Clear();
    }
    
    public void LoadGame(Picture p)
    {
        currentlyImage = p;

		// The reader is never disposed, so the file stays open until collection.
		string path = Environment.CurrentDirectory + @"/images/" + p.name + ".txt";
		StreamReader reader = new StreamReader(path);
		string content = reader.ReadToEnd();
		var json = JsonSerializer.Deserialize<Save>(content, new JsonSerializerOptions { IncludeFields = true });

        var shuffle = new List<Fragment>();

        foreach (var t in json.field)
        {
            // First throws if a saved fragment number is absent.
            var fr = FragmentSh.Fragments.Where(f => f.num == t.Item1).First();
            var piece = new PuzzlePiece(p.width / 10, p.height / 10);

            piece.BackgroundImageLayout = ImageLayout.None;
            piece.BackgroundImage = fr.image;

            shuffle.Add(fr);

            flow.main.Controls.Add(piece);

            var match = Connections.GetFragment2D(fr.matrix);

            // This indexes by num, so a fragment's number must equal its list position.
            FragmentSh.Fragments[fr.num].piece = piece;

            match.up = 0;
            match.right = 0;

            Connections.cons[fr.matrix] = match;
            Connections.matrix[fr.matrix] = fr.num;
        }

        flow.main.ResumeLayout();
        var t1 = Shuffle(FragmentSh.Fragments);
        Random r = new Random();
        
        foreach (var t in t1)
        {
            // Each fixed fragment stops the loop with probability 4 in 40, so on average about ten
            // shuffled fragments are fixed.
            int r1 = r.Next(0, 40);
            t.Fix();
            t.piece.BackgroundImageLayout = ImageLayout.Zoom;
            t.markStep = FragmentSh.Step;
            Connections.Update(t, new ControlPlus(t.piece));

            if (r1 < 4)
                break;
        }

       

        int i = 0;
        // Only the leading run of fixed fragments is repainted; it stops at the first unfixed one.
        while (i < FragmentSh.Fragments.Count && FragmentSh.Fragments[i].Fixed)
        {
            FragmentSh.Fragments[i].piece.BackgroundImage = FragmentSh.Fragments[i].image;
            FragmentSh.Fragments[i].piece.BackgroundImageLayout = ImageLayout.Zoom;
            FragmentSh.Fragments[i].markStep = FragmentSh.Step;
            i++;
        }

        flowImage.main.Size = new Size(p.width, p.height);
        Image img = new Bitmap(p.image, flowImage.main.Size);

        flowImage.main.BackgroundImage = img;
        mainImage.BackgroundImage = img;
		mainImage.Size = flowImage.main.Size;

		foreach (var t in json.tape)
        {
            var fr = FragmentSh.Fragments.Where(f => f.num == t).First();
            fr.Fix();
            fr.markStep = FragmentSh.Step;
            Connections.Update(fr, new ControlPlus(fr.piece));
        }
      
        // The slot is a tenth of the picture width, the same size as the pieces built above.
        Piece.format.slot = currentlyImage.width/10;

        statistics = json.statictics;

        // The loaded stopwatches are new and stopped; HideImage starts game time again.
        statistics.Stop();

        flow.main.ResumeLayout();

        HideImage();
        HideTip();
    }

    /// <summary>
    /// Обязательная переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}

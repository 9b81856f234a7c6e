/*
 * Runs one puzzle game on top of the main window. Start writes a working game file (a copy of a
 * save or a freshly shuffled board), and LoadGame rebuilds the pieces, the fixed fragments and the
 * statistics from it. Clicks go through Choose, which swaps two pieces and fixes any that reach
 * their final cell. Exit either saves this state or marks the old save for deletion, then clears
 * the shared FragmentSh and Connections state.
 */
using System.Text.Json;
using System.ComponentModel;
using System.Diagnostics;

using Puzzle.UserControls;
using Puzzle.DialogForms;

namespace Puzzle.GameControl;

public partial class GameControl : UserControl
{
    // класс, с характеристиками игры
    public class Statistics
    {
        /// <summary>
        /// Stopwatches are not serialized; elapsed time survives a save through TimeOffset and
        /// TipTimeOffset.
        /// </summary>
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
        /// <summary>
        /// Example: 100 fragments, 300000 ms of play, one tip and 10000 ms of hint viewing give
        /// 500000000 / 330000 = 1515 after integer division; each tip weighs as much as 20 seconds.
        /// </summary>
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
        /// Each tuple holds the fragment number, its current cell and its final cell, and the list
        /// is written in cell order.
        /// </summary>
        public List<(int, int, int)> field;   // Fragment, Matrix, FinalIndex
        /// <summary>
        /// Numbers of the fixed fragments; an empty list makes LoadGame treat the file as a new
        /// game and fix random fragments.
        /// </summary>
        public List<int> tape;                // индификаторы Fragment
        public int tipsCount;
        public Statistics statictics;
    }

    public GameControl.Statistics statistics = new();

    // текущая игра: файл сохранения назван по имени картинки и GUID
    public class Game
    {
        public string name;
        public string AddGUID(string guid) => $"{name}_{guid}";
    }

    public Game game = new();
    public Picture currentlyImage;
    public bool isImageViewing;

    /// <summary>
    /// IncludeFields is needed because Save and the (int, int, int) tuples keep their data in
    /// public fields, which System.Text.Json otherwise skips.
    /// </summary>
    private static readonly JsonSerializerOptions options = new() { IncludeFields = true };

    public GameControl()
    {
        InitializeComponent();
        FragmentSh.Image = mainImage;
    }

    // начать игру по картинке: новую или из файла сохранения
    public void Start(Picture p, string save)
    {
        Program.form.Controls.Add(this);
        BringToFront();
        Program.form.menuPanel.Visible = false;
        game.name = p.name;
        FragmentSh.Cut(p);
        // Rounds the board down to whole cells: a 1005-pixel width gives 1000, which is ten pieces
        // of 100.
        flow.main.Size = new Size(p.width / 10 * 10, p.height / 10 * 10);
        string path = $"images/{p.name}.txt";
        // Both branches leave the game in images/{name}.txt, the file LoadGame reads. A new game
        // puts the shuffled fragments in cells 0, 1, 2 and so on, with an empty tape.
        if (save != null)
            File.Copy(save, path, true);
        else
            File.WriteAllText(path, JsonSerializer.Serialize(new Save
            {
                field = Shuffle(FragmentSh.Fragments).Select((f, i) => (f.num, i, f.finalIndex)).ToList(),
                tape = new(),
                statictics = new Statistics { FragmentsCount = FragmentSh.Fragments.Count }
            }, options));
        LoadGame(p);
    }

    // выбрать кусочек или поменять его местами с выбранным
    private void Choose(Fragment fragment)
    {
        if (fragment.Fixed)
            return;
        var choosed = FragmentSh.Fragments.FirstOrDefault(f => f.Choosed);
        // The first click selects a fragment. A second click clears both marks and swaps the two;
        // clicking the selected fragment again only deselects it.
        fragment.Choosed = choosed == null;
        fragment.piece.View = fragment.Choosed ? Piece.ViewType.Choosed : Piece.ViewType.Default;
        if (choosed == null)
            return;
        choosed.Choosed = false;
        choosed.piece.View = Piece.ViewType.Default;
        if (choosed == fragment)
            return;
        // Swaps the two pieces' order in their parent and their cells in Connections.matrix, then
        // stamps both with one new step number.
        Connections.Swap(choosed, fragment, new ControlPlus(choosed.piece));
        choosed.markStep = fragment.markStep = ++FragmentSh.Step;
        foreach (var f in new[] { choosed, fragment })
            if (f.matrix == f.finalIndex)
                f.Fix();
    }

    public bool AntiFlicker
    {
        get;
        set;
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            // 0x02000000 is WS_EX_COMPOSITED. CreateParams is read when the handle is created, so
            // changing AntiFlicker later only applies to a new handle.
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
        List<T> shuffled = new List<T>();
        // Works on a copy, so the caller's list keeps its order; each pass moves one random
        // element.
        list = new List<T>(list);
        while (list.Count >= 1)
		{
            var item = list[random.Next(list.Count)];
            shuffled.Add(item);
			list.Remove(item);
        }
        return shuffled;
    }

    // показать картинку-подсказку
    public void ShowImage()
    {
        // While the hint is shown, time counts toward TipTime instead of play time; HideImage
        // reverses this.
        flow.control.Visible = false;
        isImageViewing = true;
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

    // подсказка: отметить незакрепленные крайние фрагменты
    public void ShowTip()
    {
        // Each call counts a tip, so two calls add 40000 ms to the score's divisor. Marked
        // fragments only change their view; Choosed stays false.
        statistics.UsedTipsCount++;
        foreach (var f in FragmentSh.Fragments.Where(f => !f.Fixed && f.IsEdge()))
            f.piece.View = Piece.ViewType.Choosed;
    }

    public void HideTip()
    {
        foreach (var f in FragmentSh.Fragments.Where(f => !f.Fixed && !f.Choosed))
            f.piece.View = Piece.ViewType.Default;
    }

    public void Exit(bool save=false)
    {
        // Saving keeps the board, the fixed fragments and the clock in the picture's save file.
        if (save)
        {
            statistics.Stop();
            // Folds the elapsed time into the offsets, so the JSON, which skips the stopwatches,
            // holds the totals.
            statistics.TimeOffset = statistics.Time;
            statistics.TipTimeOffset = statistics.TipTime;
            File.WriteAllText(currentlyImage.SaveFile ?? $"saves/{game.AddGUID(Guid.NewGuid().ToString())}.txt",
                JsonSerializer.Serialize(new Save
                {
                    field = FragmentSh.Fragments.OrderBy(f => f.matrix).Select(f => (f.num, f.matrix, f.finalIndex)).ToList(),
                    tape = FragmentSh.Fragments.Where(f => f.Fixed).Select(f => f.num).ToList(),
                    tipsCount = statistics.UsedTipsCount,
                    statictics = statistics
                }, options));
        }
        else
        {
            var saves = new DirectoryInfo(Environment.CurrentDirectory+@"/saves/");
            // Matches files beginning with "{name}_". ExitForm deletes the marked one in
            // OnFormClosed, so the deletion waits until an ExitForm closes.
            var files = saves.GetFiles().Where(t=>t.Name.StartsWith(game.AddGUID($""))).ToList();
            if (files.Count >= 1)
            {
                string path = Environment.CurrentDirectory + @"/saves/" + files[0].Name;
                ExitForm.savePath = path;
                ExitForm.DeleteGame = true;
            }
        }
        Program.form.Visible = true;
        ExitForm.isQuit = true;
        VictoryForm.isVictory = true;
        Program.form.menuPanel.Visible = true;
        // A new gallery is set first because Process wipes the folders only when Program.gallery
        // is null; this way the saves and images survive the reload.
        Program.gallery = new Gallery();
        Program.loading.Process();
		Program.menu = new MenuControl();

		Program.SetContent(Program.menu.images, Program.images);
        Program.SetContent(Program.menu.choice, Program.choice);
        Program.form.Controls.Remove(this);
        Program.SetContent(Program.form.contentPanel, Program.menu);
        Program.choice.Mode = ChoiceControl.ModeType.Images;

		FragmentSh.DestroyFragments();
        flow.main.Controls.Clear();
        Connections.Clear();
    }
    
    public void LoadGame(Picture p)
    {
        currentlyImage = p;

		string path = Environment.CurrentDirectory + @"/images/" + p.name + ".txt";
		using StreamReader reader = new StreamReader(path);
		string content = reader.ReadToEnd();
		var json = JsonSerializer.Deserialize<Save>(content, options);

        var shuffle = new List<Fragment>();

        foreach (var t in json.field)
        {
            // Fragments are matched by num, so the saved order may differ from the list. The
            // indexing below uses num, so each num must equal its list position.
            var fr = FragmentSh.Fragments.Where(f => f.num == t.Item1).First();
            (fr.matrix, fr.finalIndex) = (t.Item2, t.Item3);
            var piece = new PuzzlePiece(p.width / 10, p.height / 10);

            piece.BackgroundImageLayout = ImageLayout.None;
            piece.BackgroundImage = fr.image;

            piece.Click += (sender, e) => Choose(fr);
            shuffle.Add(fr);

            // Pieces are added in file order, which is cell order, so a piece's index among its
            // siblings matches its cell.
            flow.main.Controls.Add(piece);

            var match = Connections.GetFragment2D(fr.matrix);

            FragmentSh.Fragments[fr.num].piece = piece;

            match.up = 0;
            match.right = 0;

            Connections.cons[fr.matrix] = match;
            Connections.matrix[fr.matrix] = fr.num;
        }

        flow.main.ResumeLayout();
        // Only a new game (empty tape) gets random fixed fragments; a saved one keeps its board.
        var fixing = json.tape.Count == 0 ? Shuffle(FragmentSh.Fragments) : new List<Fragment>();
        Random random = new Random();
        
        foreach (var t in fixing)
        {
            // A draw below 4 of 40 ends the loop after this fragment. At least one fragment is
            // fixed, each further one follows with 90% chance, and about ten are fixed on average.
            int chance = random.Next(0, 40);
            t.Fix();
            t.piece.BackgroundImageLayout = ImageLayout.Zoom;
            t.markStep = FragmentSh.Step;
            // Moves the fragment to its final cell by swapping it with whatever fragment holds
            // that cell now.
            Connections.Update(t, new ControlPlus(t.piece));

            if (chance < 4)
                break;
        }

       

        int i = 0;
        // Covers only the leading run of fixed fragments in list order and stops at the first
        // unfixed one.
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
            // On a saved board a taped fragment already sits on its cell, so Update swaps it with
            // itself and nothing moves.
            Connections.Update(fr, new ControlPlus(fr.piece));
        }

        // фрагменты, уже стоящие в своих ячейках, закреплены
        foreach (var fr in FragmentSh.Fragments.Where(f => f.matrix == f.finalIndex))
            fr.Fix();
      
        Piece.format.slot = currentlyImage.width/10;

        // Deserialized statistics come with fresh, stopped stopwatches; HideImage below starts the
        // play clock, so timing resumes once loading is done.
        statistics = json.statictics;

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

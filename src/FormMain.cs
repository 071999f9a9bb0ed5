/*
 * Builds the main window: a menu, a parameter panel, an OpenGL view below the panel, and many
 * labels and check boxes kept in DataExchange for simulations to show. The panel holds track bars,
 * labels, combo boxes, up-downs, buttons and group boxes. The panel's controls are grouped into
 * lists indexed by Ctrl constants and handed to each simulation's initSim. Picking a menu entry
 * closes the current ISim, hides everything, resets the shared DataExchange values and creates the
 * new simulation by reflection. Track bar moves write into the current simulation's fields through
 * the quantities table. Each timer tick clears, steps, renders and swaps the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tao.Platform.Windows;

namespace ModernPhysics
{
    /// <summary>
    /// The main form: the menu, the parameter box whose controls are handed to the simulations in
    /// the lists of initSim, the OpenGL view under it, and the timer that runs the current
    /// simulation.
    /// </summary>
    public class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// The simulations in the order of the menu, with the titles their initSim shows.
        /// </summary>
        static readonly string[] titles = { "Photoelectric Effect", "Compton Effect", "Wave Matter", "X-Rays",
            "Blackbody Radiation", "Harmonic Oscillator", "Particle in a Box", "Atomic Structure", "Laser",
            "Physical Electronics", "Crystal Structure", "Energy Bands", "Special Relativity", "Quarks",
            "Radioactivity", "Particles", "Fission", "Fusion", "Nucleus", "Nuclear Models" };
        /// <summary>
        /// Must stay in step with titles, because the menu item at index i creates simTypes[i]
        /// through Activator.CreateInstance with a GLWorld argument. Every type here therefore
        /// needs a public constructor taking a GLWorld and must implement ISim.
        /// </summary>
        static readonly Type[] simTypes = { typeof(Photoelectric), typeof(Compton), typeof(WaveMatter), typeof(XRays),
            typeof(Blackbody), typeof(HarOscillator), typeof(QuantumBox), typeof(AtomicStructure), typeof(Laser),
            typeof(PhysicalElectronics), typeof(CrystalStructure), typeof(EnergyBands), typeof(SpecialRelativity), typeof(Quarks),
            typeof(Radioactivity), typeof(Particles), typeof(Fission), typeof(Fusion), typeof(Nucleus), typeof(NuclearModels) };

        /// <summary>
        /// The quantity behind a track bar: at bar position p the value label shows start + step * p
        /// in format, and the simulation's field gets that value times factor. A bar may set more
        /// than one field, as Energy Bands' barrier height sets V0 in eV and V0J in joules.
        /// </summary>
        class Quantity
        {
            /// <summary>
            /// Matched against the running simulation's exact type and the bar's index in the track
            /// bar list. field must name a public field of sim, since trackBar_Scroll finds it with
            /// GetField and no binding flags.
            /// </summary>
            public Type sim;
            public int bar;
            public string field, format;
            public double start, step, factor;

            public Quantity(Type sim, int bar, string field, double start, double step, double factor, string format)
            {
                this.sim = sim; this.bar = bar; this.field = field;
                this.start = start; this.step = step; this.factor = factor; this.format = format;
            }
        }

        /// <summary>
        /// Example: with Particle in a Box running and bar 0 at position 50, value is 1.0 + 0.02 *
        /// 50 = 2.0, so the label reads 2.000 and L is set to 2.0e-9. Both Energy Bands rows for
        /// bar 2 match, so one move sets V0 and V0J together. A bar with no row here only updates
        /// its tb value.
        /// </summary>
        static readonly Quantity[] quantities = {
            new Quantity(typeof(Photoelectric), 0, "frequency", 1.0e14, 1.0e13, 1, "0.0e+00"),
            new Quantity(typeof(Photoelectric), 1, "intensity", 0, 0.2, 1, "0.0"),
            new Quantity(typeof(Photoelectric), 2, "voltage", 0, -0.0026, 1, "0.0##"),
            new Quantity(typeof(Photoelectric), 3, "workFunctioneV", 1.9, 0.009, 1, "0.0##"),
            new Quantity(typeof(Compton), 0, "wavelengthnm", 0.01, 1, 1, "0.0#"),
            new Quantity(typeof(Compton), 1, "anglePhi", 0.1, 0.36, 1, "0.0#"),
            new Quantity(typeof(WaveMatter), 0, "velocity", 1.0, 0.2, 1, "0.0"),
            new Quantity(typeof(WaveMatter), 1, "mass", 3.0e-31, 1.0e-32, 1, "0.0e-00"),
            new Quantity(typeof(XRays), 0, "voltage", 1000, 100, 1, "0.0"),
            new Quantity(typeof(Blackbody), 0, "temperature", 1000, 20, 1, "0"),
            new Quantity(typeof(HarOscillator), 0, "frequency", 1.0e12, 1.0e11, 1, "0.00000e+00"),
            new Quantity(typeof(QuantumBox), 0, "L", 1.0, 0.02, 1.0e-9, "0.000"),
            new Quantity(typeof(QuantumBox), 1, "mass", 1.0e-31, 1.0e-32, 1, "E3"),
            new Quantity(typeof(AtomicStructure), 0, "radiusA", 0.5, 0.01, 1, "0.0#"),
            new Quantity(typeof(CrystalStructure), 0, "xAngle", 0, 0.72, 1, "0.0#"),
            new Quantity(typeof(CrystalStructure), 1, "yAngle", 0, 0.72, 1, "0.0#"),
            new Quantity(typeof(CrystalStructure), 2, "zAngle", 0, 0.72, 1, "0.0#"),
            new Quantity(typeof(EnergyBands), 0, "b", 18.0, 0.1, 1.0e-10, "0.0"),
            new Quantity(typeof(EnergyBands), 1, "a", 2.0, 0.02, 1.0e-10, "0.0#"),
            new Quantity(typeof(EnergyBands), 2, "V0", 15.0, 0.1, 1, "0.0"),
            new Quantity(typeof(EnergyBands), 2, "V0J", 15.0, 0.1, Constant.e, "0.0"),
            new Quantity(typeof(SpecialRelativity), 0, "velocity", 0.1, 1.0 / 560, 1, "0.0##c"),
            new Quantity(typeof(SpecialRelativity), 1, "Length0", 0, 1.0 / 50, 1, "0.##"),
            new Quantity(typeof(SpecialRelativity), 2, "Mass0", 0, 1.0 / 50, 1, "0.##"),
            new Quantity(typeof(SpecialRelativity), 3, "Time0", 0, 1.0 / 50, 1, "0.##"),
            new Quantity(typeof(Quarks), 0, "stretch", 0, 1, 0.001, "0"),
            new Quantity(typeof(Radioactivity), 0, "lambda", 2.0e-9, 1.0e-10, 1, "0.000E-0"),
            new Quantity(typeof(Fission), 0, "speed", 500, 10, 1, "0"),
            new Quantity(typeof(Nucleus), 0, "energy", 0, 0.1, 1, "0.0") };

        /// <summary>
        /// One GLWorld is shared by every simulation this form creates.
        /// </summary>
        private GLWorld glWorld = new GLWorld();
        private SimpleOpenGlControl view;
        private System.Windows.Forms.Timer timer1;
        private ComboBox graphComboBox;
        /// <summary>
        /// One ArrayList per control kind, indexed by Ctrl constants. The same list objects are
        /// passed to every initSim.
        /// </summary>
        private List<ArrayList> lst = new List<ArrayList>();
        /// <summary>
        /// The running simulation, which is never null after the constructor because the menu
        /// actions and the timer call into it.
        /// </summary>
        private ISim sim;

        public FormMain()
        {
            Text = "Modern Physics";
            ClientSize = new Size(WindowWorld.screenWidth, WindowWorld.screenHeight);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            BackColor = Color.Black;
            // Creates a list for every index from 0 through Ctrl.TEXTBOX, so every Ctrl index used
            // as lst[Ctrl.X] must lie in that range.
            for (int i = 0; i <= Ctrl.TEXTBOX; i++)
                lst.Add(new ArrayList());

            view = new SimpleOpenGlControl();
            // The view starts below the parameter panel, whose height is excludedHeight.
            view.SetBounds(0, WindowWorld.excludedHeight, WindowWorld.screenWidth, WindowWorld.screenFinalHeight);
            Controls.Add(view);
            InitializeMenu();
            InitializeControlPanel();
            InitializeLabels();

            // Every simulation's constructor draws, so the GL context must be current first.
            view.InitializeContexts();
            // Sent behind the labels that NewLabel adds to the form, so those labels show over the
            // drawing.
            view.SendToBack();
            // KickOff is the opening screen and gets the same lists as later simulations.
            sim = new KickOff(glWorld);
            sim.initSim(lst);
            DataExchange.fileName = sim.getFileName();

            timer1 = new System.Windows.Forms.Timer();
            // The first period comes from saved settings, and the Options menu item later replaces
            // it with DataExchange.repeat.
            timer1.Interval = Properties.Settings.Default.timer1;
            timer1.Tick += new EventHandler(timer1_Tick);
            // Started last, once sim exists, because every tick calls into it.
            timer1.Enabled = true;
        }

        private void InitializeMenu()
        {
            MenuStrip menuStrip1 = new MenuStrip();
            ToolStripMenuItem simulations = new ToolStripMenuItem("Simulations");
            for (int i = 0; i < titles.Length; i++)
            {
                // Copied so each delegate captures its own index rather than the single loop
                // variable, which would read as titles.Length by click time.
                int index = i;
                simulations.DropDownItems.Add(titles[i], null, delegate { StartSimulation(index); });
            }
            ToolStripMenuItem actions = new ToolStripMenuItem("Actions");
            // These items act on whatever sim holds when clicked, so they follow the replacements
            // StartSimulation makes.
            actions.DropDownItems.Add("Input", null, delegate { sim.readValues(); });
            actions.DropDownItems.Add("Results", null, delegate { sim.showValues(); });
            actions.DropDownItems.Add("Reset", null, delegate { sim.resetValues(); });
            actions.DropDownItems.Add("Options", null, delegate
            {
                using (FormOptions options = new FormOptions())
                    options.ShowDialog();
                // Applied after the modal dialog returns, so a period stored in
                // DataExchange.repeat while the dialog was open takes effect on the next ticks.
                timer1.Interval = DataExchange.repeat;
            });
            actions.DropDownItems.Add(new ToolStripSeparator());
            actions.DropDownItems.Add("Exit", null, delegate { Close(); });
            menuStrip1.Items.Add(simulations);
            menuStrip1.Items.Add(actions);
            MainMenuStrip = menuStrip1;
            Controls.Add(menuStrip1);
        }

        /// <summary>
        /// Builds the controls of the lists that initSim takes, all hidden until a simulation shows
        /// them. The small group boxes sit over the top of the parameter box.
        /// </summary>
        private void InitializeControlPanel()
        {
            // The panel box is group box entry 0 and the only box added straight to the form; the
            // later boxes become its children below.
            GroupBox parameters = NewGroupBox("Parameters", 0, 24, WindowWorld.screenWidth, WindowWorld.excludedHeight - 24);
            parameters.BackColor = SystemColors.Control;
            GroupBox graph = NewGroupBox("Graph", 840, -2, 172, 44);
            GroupBox level = NewGroupBox("Level", 680, -2, 80, 44);
            GroupBox misc = NewGroupBox("Misc", 378, -2, 168, 44);
            // One box each for h, k and l, each holding one up-down.
            GroupBox[] miller = { NewGroupBox("h", 765, -2, 80, 44), NewGroupBox("k", 848, -2, 80, 44), NewGroupBox("l", 931, -2, 80, 44) };
            // Order matters, because the loop further down skips index 0, which is the panel
            // itself.
            lst[Ctrl.GROUPBOX].AddRange(new GroupBox[] { parameters, graph, level, misc, miller[0], miller[1], miller[2] });
            Controls.Add(parameters);

            graphComboBox = NewComboBox("graphComboBox", graph, ComboBoxStyle.DropDownList);
            graphComboBox.Items.AddRange(new object[] { "Draw Graph 1", "Draw Graph 2", "Draw Graph 3", "Draw Graph 4", "Close Graph" });
            graphComboBox.SelectedIndexChanged += new EventHandler(graphComboBox_SelectedIndexChanged);
            ComboBox miscComboBox = NewComboBox("miscComboBox", misc, ComboBoxStyle.DropDown);
            // Passes the chosen index on; -1 means nothing is chosen, and StartSimulation restores
            // that value.
            miscComboBox.SelectedIndexChanged += delegate { DataExchange.misc = miscComboBox.SelectedIndex; };

            Label title = NewLabel("", 780, 60, parameters);
            title.Font = new Font("Times New Roman", 16F, FontStyle.Bold);
            title.ForeColor = Color.Maroon;
            // The title takes LABEL index 0, so column k's name, value and unit labels sit at
            // 3k+1, 3k+2 and 3k+3. For bar 1, the value label is index 5.
            lst[Ctrl.LABEL].Add(title);
            for (int k = 0; k < 4; k++)
            {
                int x = 6 + 190 * k;
                lst[Ctrl.LABEL].Add(NewLabel("Name", x + 6, 14, parameters));
                lst[Ctrl.LABEL].Add(NewLabel("Value", x + 6, 66, parameters));
                // Unit labels use fixed x positions, one per column, rather than the 190-pixel
                // stride.
                lst[Ctrl.LABEL].Add(NewLabel("Unit", new int[] { 144, 327, 518, 709 }[k], 66, parameters));
                ((Label)lst[Ctrl.LABEL][3 * k + 2]).Name = "labelValue" + (k + 1);
                TrackBar trackBar = new TrackBar();
                trackBar.Name = "trackBar" + (k + 1);
                trackBar.AutoSize = false;
                trackBar.SetBounds(x, 29, 180, 30);
                // Positions run from 0 to 500, the range the quantities table scales by its step.
                trackBar.Maximum = 500;
                trackBar.TickFrequency = 50;
                trackBar.Visible = false;
                trackBar.Scroll += new EventHandler(trackBar_Scroll);
                parameters.Controls.Add(trackBar);
                lst[Ctrl.TRACKBAR].Add(trackBar);
            }

            // The small boxes lie inside the parameter box, over the top of its columns.
            for (int i = 1; i < lst[Ctrl.GROUPBOX].Count; i++)
            {
                // Added after the track bars and brought to the front so they draw over the
                // panel's other children.
                parameters.Controls.Add((Control)lst[Ctrl.GROUPBOX][i]);
                ((Control)lst[Ctrl.GROUPBOX][i]).BringToFront();
            }

            // Stored in DataExchange and also listed, so simulations can read them directly and
            // StartSimulation hides them. The level box allows 0 to 50, and each Miller index
            // allows 0 to 3.
            DataExchange.upDown0 = NewUpDown(level, 50);
            DataExchange.upDown1 = NewUpDown(miller[0], 3);
            DataExchange.upDown2 = NewUpDown(miller[1], 3);
            DataExchange.upDown3 = NewUpDown(miller[2], 3);
            lst[Ctrl.NUMERICUPDOWN].AddRange(new NumericUpDown[] { DataExchange.upDown0, DataExchange.upDown1, DataExchange.upDown2, DataExchange.upDown3 });

            for (int k = 0; k < 3; k++)
            {
                int flag = k + 1;
                Button button = new Button();
                button.Name = "button" + flag;
                button.Text = "Button" + flag;
                button.SetBounds(555, 228 + 43 * k, 139, 26);
                button.BackColor = SystemColors.Control;
                button.Visible = false;
                // flag is declared inside the loop, so the buttons report 1, 2 and 3.
                // StartSimulation sets buttonFlag back to -1.
                button.Click += delegate { DataExchange.buttonFlag = flag; };
                // Placed on the form, not the panel, at y 228, 271 and 314.
                Controls.Add(button);
                lst[Ctrl.BUTTON].Add(button);
            }
        }

        private GroupBox NewGroupBox(string text, int x, int y, int width, int height)
        {
            GroupBox groupBox = new GroupBox();
            groupBox.Text = text;
            groupBox.SetBounds(x, y, width, height);
            // Hidden until a simulation shows it, and StartSimulation hides it again.
            groupBox.Visible = false;
            return groupBox;
        }

        private ComboBox NewComboBox(string name, GroupBox parent, ComboBoxStyle style)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.Name = name;
            comboBox.DropDownStyle = style;
            comboBox.SetBounds(6, 16, 156, 25);
            parent.Controls.Add(comboBox);
            // Every combo box is listed so that StartSimulation hides it; graphComboBox alone is
            // shown again right after.
            lst[Ctrl.COMBOBOX].Add(comboBox);
            return comboBox;
        }

        private NumericUpDown NewUpDown(GroupBox parent, int maximum)
        {
            NumericUpDown upDown = new NumericUpDown();
            upDown.Maximum = maximum;
            upDown.SetBounds(6, 16, 68, 20);
            upDown.Visible = false;
            parent.Controls.Add(upDown);
            return upDown;
        }

        /// <summary>
        /// A label placed by the simulations; with no parent it lies on the form, over the view.
        /// </summary>
        private Label NewLabel(string text, int x, int y, Control parent)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            label.Location = new Point(x, y);
            label.Visible = false;
            // With no parent, the label is styled white on black to match the view and added to
            // the form itself.
            if (parent == null)
            {
                label.BackColor = Color.Black;
                label.ForeColor = Color.White;
                label.Font = new Font("Times New Roman", 12F);
                parent = this;
            }
            parent.Controls.Add(label);
            return label;
        }

        private Label NewLabel(string text)
        {
            // Placed at 0,0 on the form, hidden, in the white-on-black style.
            return NewLabel(text, 0, 0, null);
        }

        private void InitializeLabels()
        {
            // Each label is kept in a public static field of DataExchange, which StartSimulation
            // finds by reflection and hides when the simulation changes.
            DataExchange.label1 = NewLabel("");
            DataExchange.label2 = NewLabel("");
            DataExchange.label3 = NewLabel("");
            DataExchange.label4 = NewLabel("");
            DataExchange.circuitLabel1 = NewLabel("", 688, 429, null);
            DataExchange.titleLabel1 = NewLabel("");
            DataExchange.titleLabel2 = NewLabel("");
            DataExchange.titleLabel3 = NewLabel("");
            DataExchange.graphMainLabel = NewLabel("", 150, 140, null);
            DataExchange.graphXLabel = NewLabel("");
            DataExchange.graphYLabel = NewLabel("");

            DataExchange.nu = NewLabel("\u03bd");
            DataExchange.phi1 = NewLabel("\u03c6");
            DataExchange.phi2 = NewLabel("\u03c6");
            DataExchange.theta = NewLabel("\u03b8");
            DataExchange.deltaLambda = NewLabel("\u0394\u03bb");
            DataExchange.alpha = NewLabel("\u03b1");
            DataExchange.beta = NewLabel("\u03b2");
            DataExchange.gamma = NewLabel("\u03b3");
            DataExchange.equals2 = NewLabel("=");
            DataExchange.a = NewLabel("a");
            DataExchange.b = NewLabel("b");
            DataExchange.c = NewLabel("c");
            DataExchange.number1 = NewLabel("90\u00b0");
            DataExchange.number2 = NewLabel("120\u00b0");
            DataExchange.lessthan = NewLabel("<");

            DataExchange.quarks = NewLabel("Quarks");
            DataExchange.up = NewLabel("u");
            DataExchange.down = NewLabel("d");
            DataExchange.charm = NewLabel("c");
            DataExchange.strange = NewLabel("s");
            DataExchange.top = NewLabel("t");
            DataExchange.bottom = NewLabel("b");
            DataExchange.leptons = NewLabel("Leptons");
            DataExchange.electron = NewLabel("e");
            DataExchange.muon = NewLabel("\u03bc");
            DataExchange.tau = NewLabel("\u03c4");
            DataExchange.electronn = NewLabel("\u03bde");
            DataExchange.muonn = NewLabel("\u03bd\u03bc");
            DataExchange.taun = NewLabel("\u03bd\u03c4");
            DataExchange.mesons = NewLabel("Mesons");
            DataExchange.baryons = NewLabel("Baryons");

            DataExchange.gab = NewLabel("green-antiblue");
            DataExchange.gar = NewLabel("green-antired");
            DataExchange.bar = NewLabel("blue-antired");
            DataExchange.abr = NewLabel("antiblue-red");
            DataExchange.agr = NewLabel("antigreen-red");
            DataExchange.agb = NewLabel("antigreen-blue");

            DataExchange.bandsGraphXLabel = NewLabel("\u03b1a", 420, 655, null);
            DataExchange.bandsGraphYLabel = NewLabel("P sin(\u03b1a)/\u03b1a + cos(\u03b1a)", 20, 145, null);
            DataExchange.label8 = NewLabel("3 Neutrons", 700, 560, null);
            DataExchange.label9 = NewLabel("2 Neutrons", 700, 560, null);

            // Check boxes also go on the form, hidden and in the view's colors.
            DataExchange.checkBox1 = NewCheckBox();
            DataExchange.checkBox2 = NewCheckBox();
            DataExchange.checkBox3 = NewCheckBox();

            // The opening screen's title lines, which KickOff shows and disposes.
            DataExchange.mainLabel1 = NewLabel("Modern Physics", 330, 230, null);
            // Set after NewLabel, overriding the 12-point white font it gave.
            DataExchange.mainLabel1.Font = new Font("Times New Roman", 40F, FontStyle.Bold);
            DataExchange.mainLabel1.ForeColor = Color.Gold;
            DataExchange.mainLabel2 = NewLabel("Interactive simulations of the physics of the twentieth century", 250, 320, null);
            DataExchange.mainLabel3 = NewLabel("Photoelectric Effect, Compton Effect, Wave Matter, X-Rays, Blackbody Radiation", 200, 380, null);
            DataExchange.mainLabel4 = NewLabel("Harmonic Oscillator, Particle in a Box, Atomic Structure, Laser, Crystals, Energy Bands", 200, 410, null);
            DataExchange.mainLabel5 = NewLabel("Special Relativity, Quarks, Radioactivity, Particles, Fission, Fusion, Nuclear Models", 200, 440, null);
            DataExchange.mainLabel6 = NewLabel("Pick a simulation from the Simulations menu", 330, 520, null);
        }

        private CheckBox NewCheckBox()
        {
            CheckBox checkBox = new CheckBox();
            checkBox.BackColor = Color.Black;
            checkBox.ForeColor = Color.White;
            checkBox.Visible = false;
            Controls.Add(checkBox);
            return checkBox;
        }

        /// <summary>
        /// Closes the current simulation, hides every shared control, resets the shared values and
        /// starts the simulation at the given index of the menu.
        /// </summary>
        private void StartSimulation(int index)
        {
            // Lets the old simulation release what it holds before the shared controls are hidden.
            sim.close();
            foreach (ArrayList controls in lst)
                foreach (Control control in controls)
                    control.Hide();
            // Reflection walks every public static field of DataExchange. Any field holding a
            // Control is hidden unless that control is already disposed, since Hide on a disposed
            // control would fail.
            foreach (System.Reflection.FieldInfo field in typeof(DataExchange).GetFields())
            {
                Control control = field.GetValue(null) as Control;
                if (control != null && !control.IsDisposed)
                    control.Hide();
            }
            graphComboBox.Show();
            // Setting -1 raises SelectedIndexChanged if a graph was chosen, while sim is still the
            // old simulation. The handler returns on a negative index, so no graph is started.
            graphComboBox.SelectedIndex = -1;
            DataExchange.graphID = -1;
            DataExchange.buttonFlag = -1;
            DataExchange.misc = -1;
            // Only the shared copies are zeroed here; the bars' own positions are left as they
            // were.
            DataExchange.tb1Value = DataExchange.tb2Value = DataExchange.tb3Value = DataExchange.tb4Value = 0;

            // Needed here as well because the new simulation's constructor draws into this
            // context.
            view.MakeCurrent();
            sim = (ISim)Activator.CreateInstance(simTypes[index], glWorld);
            sim.initSim(lst);
            DataExchange.fileName = sim.getFileName();
        }

        private void graphComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index comes from StartSimulation clearing the choice.
            if (graphComboBox.SelectedIndex < 0)
                return;
            // Items map to 1 to 5, so Draw Graph 1 gives 1 and Close Graph gives 5. The value is
            // set before initGraph so that call can see it.
            DataExchange.graphID = graphComboBox.SelectedIndex + 1;
            sim.initGraph();
            // After initGraph, closing also hides the shared graph labels and the nu label.
            if (graphComboBox.SelectedItem.ToString().Trim() == "Close Graph")
                DataExchange.graphMainLabel.Visible = DataExchange.graphXLabel.Visible =
                    DataExchange.graphYLabel.Visible = DataExchange.nu.Visible = false;
        }

        /// <summary>
        /// Passes the bar's position on in tb1Value..tb4Value and sets the quantity behind the bar
        /// in the current simulation, with its value label.
        /// </summary>
        private void trackBar_Scroll(object sender, EventArgs e)
        {
            // The bar's place in the TRACKBAR list, 0 to 3.
            int bar = lst[Ctrl.TRACKBAR].IndexOf(sender);
            double position = ((TrackBar)sender).Value;
            // Each bar's raw position, 0 to 500, is passed on whatever simulation is running.
            switch (bar)
            {
                case 0: DataExchange.tb1Value = position; break;
                case 1: DataExchange.tb2Value = position; break;
                case 2: DataExchange.tb3Value = position; break;
                case 3: DataExchange.tb4Value = position; break;
            }
            foreach (Quantity quantity in quantities)
            {
                // No break, because several rows may share one bar and all of them are applied.
                if (quantity.sim != sim.GetType() || quantity.bar != bar)
                    continue;
                double value = quantity.start + quantity.step * position;
                // The simulation's field gets the scaled value while the label shows the unscaled
                // one. For Energy Bands bar 0 at position 20, value is 18.0 + 0.1 * 20 = 20.0, so
                // b becomes 2.0e-9 and the label reads 20.0.
                quantity.sim.GetField(quantity.field).SetValue(sim, value * quantity.factor);
                ((Label)lst[Ctrl.LABEL][3 * bar + 2]).Text = value.ToString(quantity.format);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Order per tick: clear, advance the state, draw, then show the back buffer.
            WindowWorld.Clear();
            sim.simulateAnimate();
            sim.renderScene();
            view.SwapBuffers();
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is created in the constructor rather than in a components container, so it
            // is released here.
            if (disposing)
                timer1.Dispose();
            base.Dispose(disposing);
        }
    }
}

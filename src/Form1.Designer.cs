partial class Form1
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.groupBoxInputLine = new System.Windows.Forms.GroupBox();
        this.radioButtonInputLine1 = new System.Windows.Forms.RadioButton();
        this.comboBoxInputLine1 = new System.Windows.Forms.ComboBox();
        this.radioButtonInputLine2 = new System.Windows.Forms.RadioButton();
        this.textBoxInputLine2 = new System.Windows.Forms.TextBox();
        this.radioButtonInputLine3 = new System.Windows.Forms.RadioButton();
        this.labelLoadText = new System.Windows.Forms.Label();
        this.labelLengthSound = new System.Windows.Forms.Label();
        this.numericUpDownLengthSound = new System.Windows.Forms.NumericUpDown();
        this.labelSpeed = new System.Windows.Forms.Label();
        this.numericUpDownSpeed = new System.Windows.Forms.NumericUpDown();
        this.labelRepetition = new System.Windows.Forms.Label();
        this.numericUpDownRepetition = new System.Windows.Forms.NumericUpDown();
        this.labelPause1 = new System.Windows.Forms.Label();
        this.numericUpDownPause1 = new System.Windows.Forms.NumericUpDown();
        this.labelPause2 = new System.Windows.Forms.Label();
        this.numericUpDownPause2 = new System.Windows.Forms.NumericUpDown();
        this.labelFrequency = new System.Windows.Forms.Label();
        this.numericUpDownFrequency = new System.Windows.Forms.NumericUpDown();
        this.labelVolume = new System.Windows.Forms.Label();
        this.numericUpDownVolume = new System.Windows.Forms.NumericUpDown();
        this.labelVolumeRise = new System.Windows.Forms.Label();
        this.numericUpDownVolumeRise = new System.Windows.Forms.NumericUpDown();
        this.labelVolumeDecline = new System.Windows.Forms.Label();
        this.numericUpDownVolumeDecline = new System.Windows.Forms.NumericUpDown();
        this.comboBoxTypeLengthSound = new System.Windows.Forms.ComboBox();
        this.comboBoxTypePause = new System.Windows.Forms.ComboBox();
        this.checkBoxShortZero = new System.Windows.Forms.CheckBox();
        this.checkBoxRepetitionInText = new System.Windows.Forms.CheckBox();
        this.checkBoxDivideTextIntoGroups = new System.Windows.Forms.CheckBox();
        this.checkBoxMarkStart = new System.Windows.Forms.CheckBox();
        this.textBoxMarkStart = new System.Windows.Forms.TextBox();
        this.checkBoxMarkEnd = new System.Windows.Forms.CheckBox();
        this.textBoxMarkEnd = new System.Windows.Forms.TextBox();
        this.checkBoxInterference = new System.Windows.Forms.CheckBox();
        this.labelCharKeyPlay = new System.Windows.Forms.Label();
        this.textBoxCharKeyPlay = new System.Windows.Forms.TextBox();
        this.buttonPlay = new System.Windows.Forms.Button();
        this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
        this.groupBoxTypeGraph = new System.Windows.Forms.GroupBox();
        this.radioButtonType1 = new System.Windows.Forms.RadioButton();
        this.radioButtonType2 = new System.Windows.Forms.RadioButton();
        this.radioButtonType3 = new System.Windows.Forms.RadioButton();
        this.radioButtonTypeSin = new System.Windows.Forms.RadioButton();
        this.trackBarGraph = new System.Windows.Forms.TrackBar();
        this.pictureBoxVolume = new System.Windows.Forms.PictureBox();
        this.labelPlayedText = new System.Windows.Forms.Label();
        this.textBoxPlayedText = new System.Windows.Forms.TextBox();
        this.groupBoxInputLine.SuspendLayout();
        this.groupBoxTypeGraph.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBoxInputLine
        // 
        this.groupBoxInputLine.Controls.Add(this.radioButtonInputLine1);
        this.groupBoxInputLine.Controls.Add(this.comboBoxInputLine1);
        this.groupBoxInputLine.Controls.Add(this.radioButtonInputLine2);
        this.groupBoxInputLine.Controls.Add(this.textBoxInputLine2);
        this.groupBoxInputLine.Controls.Add(this.radioButtonInputLine3);
        this.groupBoxInputLine.Controls.Add(this.labelLoadText);
        this.groupBoxInputLine.Location = new System.Drawing.Point(12, 8);
        this.groupBoxInputLine.Name = "groupBoxInputLine";
        this.groupBoxInputLine.Size = new System.Drawing.Size(1076, 150);
        this.groupBoxInputLine.Text = "Источник текста";
        // 
        // radioButtonInputLine1
        // 
        this.radioButtonInputLine1.Location = new System.Drawing.Point(10, 22);
        this.radioButtonInputLine1.Name = "radioButtonInputLine1";
        this.radioButtonInputLine1.Size = new System.Drawing.Size(220, 24);
        this.radioButtonInputLine1.Text = "Случайные символы из набора:";
        this.radioButtonInputLine1.Checked = true;
        this.radioButtonInputLine1.CheckedChanged += new System.EventHandler(this.radioButtonInputLine1_CheckedChanged);
        // 
        // comboBoxInputLine1
        // 
        this.comboBoxInputLine1.Location = new System.Drawing.Point(240, 22);
        this.comboBoxInputLine1.Name = "comboBoxInputLine1";
        this.comboBoxInputLine1.Size = new System.Drawing.Size(820, 24);
        this.comboBoxInputLine1.Items.AddRange(new object[] { "ЕТИАНМСУРВДКГОХЖФЮЛЯПЙБЬЦЫЗЩЧШЭЪ", "0123456789", "=.,:;()'«»\"-/?!@" });
        this.comboBoxInputLine1.Text = "ЕТИАНМСУРВДКГОХЖФЮЛЯПЙБЬЦЫЗЩЧШЭЪ";
        this.comboBoxInputLine1.TextChanged += new System.EventHandler(this.comboBoxInputLine1_TextChanged);
        // 
        // radioButtonInputLine2
        // 
        this.radioButtonInputLine2.Location = new System.Drawing.Point(10, 52);
        this.radioButtonInputLine2.Name = "radioButtonInputLine2";
        this.radioButtonInputLine2.Size = new System.Drawing.Size(220, 24);
        this.radioButtonInputLine2.Text = "Свой текст:";
        this.radioButtonInputLine2.CheckedChanged += new System.EventHandler(this.radioButtonInputLine2_CheckedChanged);
        // 
        // textBoxInputLine2
        // 
        this.textBoxInputLine2.Location = new System.Drawing.Point(240, 52);
        this.textBoxInputLine2.Name = "textBoxInputLine2";
        this.textBoxInputLine2.Size = new System.Drawing.Size(820, 54);
        this.textBoxInputLine2.Multiline = true;
        this.textBoxInputLine2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.textBoxInputLine2.TextChanged += new System.EventHandler(this.textBoxInputLine2_TextChanged);
        // 
        // radioButtonInputLine3
        // 
        this.radioButtonInputLine3.Location = new System.Drawing.Point(10, 114);
        this.radioButtonInputLine3.Name = "radioButtonInputLine3";
        this.radioButtonInputLine3.Size = new System.Drawing.Size(220, 24);
        this.radioButtonInputLine3.Text = "Текст из файла:";
        this.radioButtonInputLine3.CheckedChanged += new System.EventHandler(this.radioButtonInputLine3_CheckedChanged);
        // 
        // labelLoadText
        // 
        this.labelLoadText.Location = new System.Drawing.Point(240, 110);
        this.labelLoadText.Name = "labelLoadText";
        this.labelLoadText.Size = new System.Drawing.Size(820, 32);
        this.labelLoadText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        // 
        // labelLengthSound
        // 
        this.labelLengthSound.Location = new System.Drawing.Point(12, 170);
        this.labelLengthSound.Name = "labelLengthSound";
        this.labelLengthSound.Size = new System.Drawing.Size(210, 20);
        this.labelLengthSound.Text = "Длина текста:";
        // 
        // numericUpDownLengthSound
        // 
        this.numericUpDownLengthSound.Location = new System.Drawing.Point(228, 168);
        this.numericUpDownLengthSound.Name = "numericUpDownLengthSound";
        this.numericUpDownLengthSound.Size = new System.Drawing.Size(70, 24);
        this.numericUpDownLengthSound.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.numericUpDownLengthSound.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
        this.numericUpDownLengthSound.Value = new decimal(new int[] { 10, 0, 0, 0 });
        // 
        // labelSpeed
        // 
        this.labelSpeed.Location = new System.Drawing.Point(12, 198);
        this.labelSpeed.Name = "labelSpeed";
        this.labelSpeed.Size = new System.Drawing.Size(210, 20);
        this.labelSpeed.Text = "Скорость, знаков в минуту:";
        // 
        // numericUpDownSpeed
        // 
        this.numericUpDownSpeed.Location = new System.Drawing.Point(228, 196);
        this.numericUpDownSpeed.Name = "numericUpDownSpeed";
        this.numericUpDownSpeed.Size = new System.Drawing.Size(70, 24);
        this.numericUpDownSpeed.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
        this.numericUpDownSpeed.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
        this.numericUpDownSpeed.Value = new decimal(new int[] { 60, 0, 0, 0 });
        // 
        // labelRepetition
        // 
        this.labelRepetition.Location = new System.Drawing.Point(12, 226);
        this.labelRepetition.Name = "labelRepetition";
        this.labelRepetition.Size = new System.Drawing.Size(210, 20);
        this.labelRepetition.Text = "Повторения каждого знака:";
        // 
        // numericUpDownRepetition
        // 
        this.numericUpDownRepetition.Location = new System.Drawing.Point(228, 224);
        this.numericUpDownRepetition.Name = "numericUpDownRepetition";
        this.numericUpDownRepetition.Size = new System.Drawing.Size(70, 24);
        this.numericUpDownRepetition.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.numericUpDownRepetition.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.numericUpDownRepetition.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // labelPause1
        // 
        this.labelPause1.Location = new System.Drawing.Point(12, 254);
        this.labelPause1.Name = "labelPause1";
        this.labelPause1.Size = new System.Drawing.Size(210, 20);
        this.labelPause1.Text = "Пауза между знаками:";
        // 
        // numericUpDownPause1
        // 
        this.numericUpDownPause1.Location = new System.Drawing.Point(228, 252);
        this.numericUpDownPause1.Name = "numericUpDownPause1";
        this.numericUpDownPause1.Size = new System.Drawing.Size(70, 24);
        this.numericUpDownPause1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.numericUpDownPause1.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
        this.numericUpDownPause1.Value = new decimal(new int[] { 3, 0, 0, 0 });
        // 
        // labelPause2
        // 
        this.labelPause2.Location = new System.Drawing.Point(12, 282);
        this.labelPause2.Name = "labelPause2";
        this.labelPause2.Size = new System.Drawing.Size(210, 20);
        this.labelPause2.Text = "Пауза между группами и словами:";
        // 
        // numericUpDownPause2
        // 
        this.numericUpDownPause2.Location = new System.Drawing.Point(228, 280);
        this.numericUpDownPause2.Name = "numericUpDownPause2";
        this.numericUpDownPause2.Size = new System.Drawing.Size(70, 24);
        this.numericUpDownPause2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.numericUpDownPause2.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
        this.numericUpDownPause2.Value = new decimal(new int[] { 7, 0, 0, 0 });
        // 
        // labelFrequency
        // 
        this.labelFrequency.Location = new System.Drawing.Point(12, 310);
        this.labelFrequency.Name = "labelFrequency";
        this.labelFrequency.Size = new System.Drawing.Size(210, 20);
        this.labelFrequency.Text = "Частота, Гц:";
        // 
        // numericUpDownFrequency
        // 
        this.numericUpDownFrequency.Location = new System.Drawing.Point(228, 308);
        this.numericUpDownFrequency.Name = "numericUpDownFrequency";
        this.numericUpDownFrequency.Size = new System.Drawing.Size(70, 24);
        this.numericUpDownFrequency.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
        this.numericUpDownFrequency.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
        this.numericUpDownFrequency.Value = new decimal(new int[] { 800, 0, 0, 0 });
        // 
        // labelVolume
        // 
        this.labelVolume.Location = new System.Drawing.Point(12, 338);
        this.labelVolume.Name = "labelVolume";
        this.labelVolume.Size = new System.Drawing.Size(210, 20);
        this.labelVolume.Text = "Громкость, %:";
        // 
        // numericUpDownVolume
        // 
        this.numericUpDownVolume.Location = new System.Drawing.Point(228, 336);
        this.numericUpDownVolume.Name = "numericUpDownVolume";
        this.numericUpDownVolume.Size = new System.Drawing.Size(70, 24);
        this.numericUpDownVolume.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        this.numericUpDownVolume.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
        this.numericUpDownVolume.Value = new decimal(new int[] { 100, 0, 0, 0 });
        // 
        // labelVolumeRise
        // 
        this.labelVolumeRise.Location = new System.Drawing.Point(12, 366);
        this.labelVolumeRise.Name = "labelVolumeRise";
        this.labelVolumeRise.Size = new System.Drawing.Size(210, 20);
        this.labelVolumeRise.Text = "Нарастание, % знака:";
        // 
        // numericUpDownVolumeRise
        // 
        this.numericUpDownVolumeRise.Location = new System.Drawing.Point(228, 364);
        this.numericUpDownVolumeRise.Name = "numericUpDownVolumeRise";
        this.numericUpDownVolumeRise.Size = new System.Drawing.Size(70, 24);
        this.numericUpDownVolumeRise.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        this.numericUpDownVolumeRise.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
        this.numericUpDownVolumeRise.Value = new decimal(new int[] { 10, 0, 0, 0 });
        this.numericUpDownVolumeRise.ValueChanged += new System.EventHandler(this.numericUpDownVolume_ValueChanged);
        // 
        // labelVolumeDecline
        // 
        this.labelVolumeDecline.Location = new System.Drawing.Point(12, 394);
        this.labelVolumeDecline.Name = "labelVolumeDecline";
        this.labelVolumeDecline.Size = new System.Drawing.Size(210, 20);
        this.labelVolumeDecline.Text = "Спад, % знака:";
        // 
        // numericUpDownVolumeDecline
        // 
        this.numericUpDownVolumeDecline.Location = new System.Drawing.Point(228, 392);
        this.numericUpDownVolumeDecline.Name = "numericUpDownVolumeDecline";
        this.numericUpDownVolumeDecline.Size = new System.Drawing.Size(70, 24);
        this.numericUpDownVolumeDecline.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
        this.numericUpDownVolumeDecline.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
        this.numericUpDownVolumeDecline.Value = new decimal(new int[] { 10, 0, 0, 0 });
        this.numericUpDownVolumeDecline.ValueChanged += new System.EventHandler(this.numericUpDownVolume_ValueChanged);
        // 
        // comboBoxTypeLengthSound
        // 
        this.comboBoxTypeLengthSound.Location = new System.Drawing.Point(306, 168);
        this.comboBoxTypeLengthSound.Name = "comboBoxTypeLengthSound";
        this.comboBoxTypeLengthSound.Size = new System.Drawing.Size(110, 24);
        this.comboBoxTypeLengthSound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxTypeLengthSound.Items.AddRange(new object[] { "в символах", "в группах" });
        this.comboBoxTypeLengthSound.SelectedIndex = 0;
        // 
        // comboBoxTypePause
        // 
        this.comboBoxTypePause.Location = new System.Drawing.Point(306, 252);
        this.comboBoxTypePause.Name = "comboBoxTypePause";
        this.comboBoxTypePause.Size = new System.Drawing.Size(110, 24);
        this.comboBoxTypePause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxTypePause.Items.AddRange(new object[] { "в точках", "в тире" });
        this.comboBoxTypePause.SelectedIndex = 0;
        // 
        // checkBoxShortZero
        // 
        this.checkBoxShortZero.Location = new System.Drawing.Point(12, 424);
        this.checkBoxShortZero.Name = "checkBoxShortZero";
        this.checkBoxShortZero.Size = new System.Drawing.Size(400, 24);
        this.checkBoxShortZero.Text = "Короткий ноль (одно тире)";
        // 
        // checkBoxRepetitionInText
        // 
        this.checkBoxRepetitionInText.Location = new System.Drawing.Point(12, 450);
        this.checkBoxRepetitionInText.Name = "checkBoxRepetitionInText";
        this.checkBoxRepetitionInText.Size = new System.Drawing.Size(400, 24);
        this.checkBoxRepetitionInText.Text = "Без повторов подряд";
        // 
        // checkBoxDivideTextIntoGroups
        // 
        this.checkBoxDivideTextIntoGroups.Location = new System.Drawing.Point(12, 476);
        this.checkBoxDivideTextIntoGroups.Name = "checkBoxDivideTextIntoGroups";
        this.checkBoxDivideTextIntoGroups.Size = new System.Drawing.Size(400, 24);
        this.checkBoxDivideTextIntoGroups.Text = "Делить текст на группы по пять";
        // 
        // checkBoxMarkStart
        // 
        this.checkBoxMarkStart.Location = new System.Drawing.Point(12, 502);
        this.checkBoxMarkStart.Name = "checkBoxMarkStart";
        this.checkBoxMarkStart.Size = new System.Drawing.Size(210, 24);
        this.checkBoxMarkStart.Text = "Начальная комбинация:";
        // 
        // textBoxMarkStart
        // 
        this.textBoxMarkStart.Location = new System.Drawing.Point(228, 502);
        this.textBoxMarkStart.Name = "textBoxMarkStart";
        this.textBoxMarkStart.Size = new System.Drawing.Size(188, 24);
        this.textBoxMarkStart.Text = "ЖЖЖ";
        // 
        // checkBoxMarkEnd
        // 
        this.checkBoxMarkEnd.Location = new System.Drawing.Point(12, 530);
        this.checkBoxMarkEnd.Name = "checkBoxMarkEnd";
        this.checkBoxMarkEnd.Size = new System.Drawing.Size(210, 24);
        this.checkBoxMarkEnd.Text = "Конечная комбинация:";
        // 
        // textBoxMarkEnd
        // 
        this.textBoxMarkEnd.Location = new System.Drawing.Point(228, 530);
        this.textBoxMarkEnd.Name = "textBoxMarkEnd";
        this.textBoxMarkEnd.Size = new System.Drawing.Size(188, 24);
        this.textBoxMarkEnd.Text = "ЖЖЖ";
        // 
        // checkBoxInterference
        // 
        this.checkBoxInterference.Location = new System.Drawing.Point(12, 558);
        this.checkBoxInterference.Name = "checkBoxInterference";
        this.checkBoxInterference.Size = new System.Drawing.Size(400, 24);
        this.checkBoxInterference.Text = "Помехи";
        this.checkBoxInterference.CheckedChanged += new System.EventHandler(this.checkBoxInterference_CheckedChanged);
        // 
        // labelCharKeyPlay
        // 
        this.labelCharKeyPlay.Location = new System.Drawing.Point(12, 588);
        this.labelCharKeyPlay.Name = "labelCharKeyPlay";
        this.labelCharKeyPlay.Size = new System.Drawing.Size(210, 20);
        this.labelCharKeyPlay.Text = "Звук нажатой клавиши:";
        // 
        // textBoxCharKeyPlay
        // 
        this.textBoxCharKeyPlay.Location = new System.Drawing.Point(228, 586);
        this.textBoxCharKeyPlay.Name = "textBoxCharKeyPlay";
        this.textBoxCharKeyPlay.Size = new System.Drawing.Size(188, 24);
        this.textBoxCharKeyPlay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCharKeyPlay_KeyPress);
        // 
        // buttonPlay
        // 
        this.buttonPlay.Location = new System.Drawing.Point(12, 620);
        this.buttonPlay.Name = "buttonPlay";
        this.buttonPlay.Size = new System.Drawing.Size(404, 40);
        this.buttonPlay.Text = "Играть";
        this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
        // 
        // pictureBoxGraph
        // 
        this.pictureBoxGraph.Location = new System.Drawing.Point(430, 168);
        this.pictureBoxGraph.Name = "pictureBoxGraph";
        this.pictureBoxGraph.Size = new System.Drawing.Size(660, 240);
        // 
        // groupBoxTypeGraph
        // 
        this.groupBoxTypeGraph.Controls.Add(this.radioButtonType1);
        this.groupBoxTypeGraph.Controls.Add(this.radioButtonType2);
        this.groupBoxTypeGraph.Controls.Add(this.radioButtonType3);
        this.groupBoxTypeGraph.Controls.Add(this.radioButtonTypeSin);
        this.groupBoxTypeGraph.Location = new System.Drawing.Point(430, 412);
        this.groupBoxTypeGraph.Name = "groupBoxTypeGraph";
        this.groupBoxTypeGraph.Size = new System.Drawing.Size(660, 48);
        this.groupBoxTypeGraph.Text = "Форма сигнала";
        // 
        // radioButtonType1
        // 
        this.radioButtonType1.Location = new System.Drawing.Point(10, 18);
        this.radioButtonType1.Name = "radioButtonType1";
        this.radioButtonType1.Size = new System.Drawing.Size(150, 24);
        this.radioButtonType1.Text = "Форма 1";
        this.radioButtonType1.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
        // 
        // radioButtonType2
        // 
        this.radioButtonType2.Location = new System.Drawing.Point(170, 18);
        this.radioButtonType2.Name = "radioButtonType2";
        this.radioButtonType2.Size = new System.Drawing.Size(150, 24);
        this.radioButtonType2.Text = "Форма 2";
        this.radioButtonType2.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
        // 
        // radioButtonType3
        // 
        this.radioButtonType3.Location = new System.Drawing.Point(330, 18);
        this.radioButtonType3.Name = "radioButtonType3";
        this.radioButtonType3.Size = new System.Drawing.Size(150, 24);
        this.radioButtonType3.Text = "Форма 3";
        this.radioButtonType3.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
        // 
        // radioButtonTypeSin
        // 
        this.radioButtonTypeSin.Location = new System.Drawing.Point(490, 18);
        this.radioButtonTypeSin.Name = "radioButtonTypeSin";
        this.radioButtonTypeSin.Size = new System.Drawing.Size(150, 24);
        this.radioButtonTypeSin.Text = "Синус";
        this.radioButtonTypeSin.Checked = true;
        this.radioButtonTypeSin.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
        // 
        // trackBarGraph
        // 
        this.trackBarGraph.Location = new System.Drawing.Point(430, 464);
        this.trackBarGraph.Name = "trackBarGraph";
        this.trackBarGraph.Size = new System.Drawing.Size(660, 45);
        this.trackBarGraph.Maximum = 100;
        this.trackBarGraph.TickFrequency = 10;
        this.trackBarGraph.Value = 50;
        this.trackBarGraph.ValueChanged += new System.EventHandler(this.trackBarGraph_ValueChanged);
        // 
        // pictureBoxVolume
        // 
        this.pictureBoxVolume.Location = new System.Drawing.Point(430, 512);
        this.pictureBoxVolume.Name = "pictureBoxVolume";
        this.pictureBoxVolume.Size = new System.Drawing.Size(660, 126);
        // 
        // labelPlayedText
        // 
        this.labelPlayedText.Location = new System.Drawing.Point(430, 644);
        this.labelPlayedText.Name = "labelPlayedText";
        this.labelPlayedText.Size = new System.Drawing.Size(300, 20);
        this.labelPlayedText.Text = "Проигранный текст:";
        // 
        // textBoxPlayedText
        // 
        this.textBoxPlayedText.Location = new System.Drawing.Point(430, 666);
        this.textBoxPlayedText.Name = "textBoxPlayedText";
        this.textBoxPlayedText.Size = new System.Drawing.Size(660, 54);
        this.textBoxPlayedText.Multiline = true;
        this.textBoxPlayedText.ReadOnly = true;
        this.textBoxPlayedText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        // 
        // Form1
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(1100, 730);
        this.Controls.Add(this.groupBoxInputLine);
        this.Controls.Add(this.labelLengthSound);
        this.Controls.Add(this.numericUpDownLengthSound);
        this.Controls.Add(this.labelSpeed);
        this.Controls.Add(this.numericUpDownSpeed);
        this.Controls.Add(this.labelRepetition);
        this.Controls.Add(this.numericUpDownRepetition);
        this.Controls.Add(this.labelPause1);
        this.Controls.Add(this.numericUpDownPause1);
        this.Controls.Add(this.labelPause2);
        this.Controls.Add(this.numericUpDownPause2);
        this.Controls.Add(this.labelFrequency);
        this.Controls.Add(this.numericUpDownFrequency);
        this.Controls.Add(this.labelVolume);
        this.Controls.Add(this.numericUpDownVolume);
        this.Controls.Add(this.labelVolumeRise);
        this.Controls.Add(this.numericUpDownVolumeRise);
        this.Controls.Add(this.labelVolumeDecline);
        this.Controls.Add(this.numericUpDownVolumeDecline);
        this.Controls.Add(this.comboBoxTypeLengthSound);
        this.Controls.Add(this.comboBoxTypePause);
        this.Controls.Add(this.checkBoxShortZero);
        this.Controls.Add(this.checkBoxRepetitionInText);
        this.Controls.Add(this.checkBoxDivideTextIntoGroups);
        this.Controls.Add(this.checkBoxMarkStart);
        this.Controls.Add(this.textBoxMarkStart);
        this.Controls.Add(this.checkBoxMarkEnd);
        this.Controls.Add(this.textBoxMarkEnd);
        this.Controls.Add(this.checkBoxInterference);
        this.Controls.Add(this.labelCharKeyPlay);
        this.Controls.Add(this.textBoxCharKeyPlay);
        this.Controls.Add(this.buttonPlay);
        this.Controls.Add(this.pictureBoxGraph);
        this.Controls.Add(this.groupBoxTypeGraph);
        this.Controls.Add(this.trackBarGraph);
        this.Controls.Add(this.pictureBoxVolume);
        this.Controls.Add(this.labelPlayedText);
        this.Controls.Add(this.textBoxPlayedText);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.Name = "Form1";
        this.Text = "Тренажёр азбуки Морзе";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
        this.groupBoxInputLine.ResumeLayout(false);
        this.groupBoxTypeGraph.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.GroupBox groupBoxInputLine;
    private System.Windows.Forms.RadioButton radioButtonInputLine1;
    private System.Windows.Forms.ComboBox comboBoxInputLine1;
    private System.Windows.Forms.RadioButton radioButtonInputLine2;
    private System.Windows.Forms.TextBox textBoxInputLine2;
    private System.Windows.Forms.RadioButton radioButtonInputLine3;
    private System.Windows.Forms.Label labelLoadText;
    private System.Windows.Forms.Label labelLengthSound;
    private System.Windows.Forms.NumericUpDown numericUpDownLengthSound;
    private System.Windows.Forms.Label labelSpeed;
    private System.Windows.Forms.NumericUpDown numericUpDownSpeed;
    private System.Windows.Forms.Label labelRepetition;
    private System.Windows.Forms.NumericUpDown numericUpDownRepetition;
    private System.Windows.Forms.Label labelPause1;
    private System.Windows.Forms.NumericUpDown numericUpDownPause1;
    private System.Windows.Forms.Label labelPause2;
    private System.Windows.Forms.NumericUpDown numericUpDownPause2;
    private System.Windows.Forms.Label labelFrequency;
    private System.Windows.Forms.NumericUpDown numericUpDownFrequency;
    private System.Windows.Forms.Label labelVolume;
    private System.Windows.Forms.NumericUpDown numericUpDownVolume;
    private System.Windows.Forms.Label labelVolumeRise;
    private System.Windows.Forms.NumericUpDown numericUpDownVolumeRise;
    private System.Windows.Forms.Label labelVolumeDecline;
    private System.Windows.Forms.NumericUpDown numericUpDownVolumeDecline;
    private System.Windows.Forms.ComboBox comboBoxTypeLengthSound;
    private System.Windows.Forms.ComboBox comboBoxTypePause;
    private System.Windows.Forms.CheckBox checkBoxShortZero;
    private System.Windows.Forms.CheckBox checkBoxRepetitionInText;
    private System.Windows.Forms.CheckBox checkBoxDivideTextIntoGroups;
    private System.Windows.Forms.CheckBox checkBoxMarkStart;
    private System.Windows.Forms.TextBox textBoxMarkStart;
    private System.Windows.Forms.CheckBox checkBoxMarkEnd;
    private System.Windows.Forms.TextBox textBoxMarkEnd;
    private System.Windows.Forms.CheckBox checkBoxInterference;
    private System.Windows.Forms.Label labelCharKeyPlay;
    private System.Windows.Forms.TextBox textBoxCharKeyPlay;
    private System.Windows.Forms.Button buttonPlay;
    private System.Windows.Forms.PictureBox pictureBoxGraph;
    private System.Windows.Forms.GroupBox groupBoxTypeGraph;
    private System.Windows.Forms.RadioButton radioButtonType1;
    private System.Windows.Forms.RadioButton radioButtonType2;
    private System.Windows.Forms.RadioButton radioButtonType3;
    private System.Windows.Forms.RadioButton radioButtonTypeSin;
    private System.Windows.Forms.TrackBar trackBarGraph;
    private System.Windows.Forms.PictureBox pictureBoxVolume;
    private System.Windows.Forms.Label labelPlayedText;
    private System.Windows.Forms.TextBox textBoxPlayedText;
}

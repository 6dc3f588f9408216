/*
 * Runs a click-through questionnaire that narrows a wine down to a named guess. The field sequence
 * records the path taken, as "SEQ" followed by one "_N" for each clicked button. Each click
 * appends to it and calls RunSequence, which looks up and invokes the public method whose name
 * equals that path. Each such method either calls LabelUpdate to show the next question and up to
 * six answers, or calls DisplayWine to hand the guess to a Conclusion form and close this one.
 * SetVisibility hides every button whose text is empty, so only answers that have a matching
 * method can be clicked.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WineApp
{
    public partial class Form1 : Form
    {
        //Sequence of questioning
        string sequence = "SEQ";
        
        //Initial wine guess
        public Form1()
        {
            // This creates the controls that the lines below fill.
            InitializeComponent();
            // Resets the path to the root of the tree. Every method name in the region below
            // starts with this prefix, so any other root value would make each lookup in
            // RunSequence miss.
            sequence = "SEQ";
            

            // These texts replace the designer placeholders with the first question. Its two
            // answers lead to SEQ_1 for sparkling and SEQ_2 for still.
            Question.Text = "Is the wine...";
            Choice1.Text = "A sparkling wine?";
            Choice2.Text = "A still wine?";
            // Blank texts mark unused answers, and SetVisibility below hides Choice3 to Choice6
            // because of them.
            Choice3.Text = "";
            Choice4.Text = "";
            Choice5.Text = "";
            Choice6.Text = "";
            SetVisibility();
        }
        
        //At each question, sets visibility of buttons depending on whether or not button displays text field
        void SetVisibility()
        {
            // All six buttons are made visible first, so a button hidden by the previous question
            // can show again. The checks below then hide only the ones the current question leaves
            // empty.
            Choice1.Visible = Choice2.Visible = Choice3.Visible = Choice4.Visible = Choice5.Visible = Choice6.Visible = true;

            if (Choice1.Text == "")
            {
                Choice1.Visible = false;
            }
            if (Choice2.Text == "")
            {
                Choice2.Visible = false;
            }
            if (Choice3.Text == "")
            {
                Choice3.Visible = false;
            }
            if (Choice4.Text == "")
            {
                Choice4.Visible = false;
            }
            if (Choice5.Text == "")
            {
                Choice5.Visible = false;
            }
            if (Choice6.Text == "")
            {
                Choice6.Visible = false;
            }
        }

        //Dynamically runs a method, using the sequence string as a label to navigate the tree of questions
        void RunSequence()
        {
            // Type.GetMethod with just a name finds public methods only, which is why every SEQ_
            // method is public. For example, Sparkling, Dry, White, Large bubbles and then Nearly
            // no residual sugar build "SEQ_1_1_1_1_1", which displays Brut Prosecco. Each visible
            // button therefore needs a method named after the current path plus its own suffix.
            GetType().GetMethod(sequence).Invoke(this, null);
        }

        private void Choice1_Click(object sender, EventArgs e)
        {
            // Each handler appends its own button number. That number is a single digit from 1 to
            // 6, so each step adds exactly two characters, and the rollback in SEQ_2_1_2 and
            // SEQ_2_1_4 depends on this.
            sequence += "_1";
            RunSequence();
        }

        private void Choice2_Click(object sender, EventArgs e)
        {
            sequence += "_2";
            RunSequence();
        }

        private void Choice3_Click(object sender, EventArgs e)
        {
            sequence += "_3";
            RunSequence();
        }

        private void Choice4_Click(object sender, EventArgs e)
        {
            sequence += "_4";
            RunSequence();
        }

        private void Choice5_Click(object sender, EventArgs e)
        {
            sequence += "_5";
            RunSequence();
        }

        private void Choice6_Click(object sender, EventArgs e)
        {
            sequence += "_6";
            RunSequence();
        }

        //Updates labels for each dynamically run method
        void LabelUpdate(string q, string c1, string c2, string c3, string c4, string c5, string c6)
        {
            // The parameters are positional: the question first, then the answers for Choice1 to
            // Choice6 in order. An empty string marks an answer that will be hidden.
            Question.Text = q;
            Choice1.Text = c1;
            Choice2.Text = c2;
            Choice3.Text = c3;
            Choice4.Text = c4;
            Choice5.Text = c5;
            Choice6.Text = c6;

            // Called last, so that visibility follows the texts just set.
            SetVisibility();
        }

        //Displays the guess to the user
        void DisplayWine(string wine)
        {
            // The Conclusion is built before this form closes, and its constructor puts the guess
            // into its wine label.
            Conclusion c = new Conclusion(wine);
            // Form1_FormClosed is unhooked first, because it exits the application; closing frees
            // this form, and a restart makes a new one.
            FormClosed -= Form1_FormClosed;
            // The handler is already detached at this point, so closing here does not call
            // Application.Exit and the Conclusion can still be shown on the next line.
            Close();
            c.Show();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a close that the user starts during questioning reaches this handler, because
            // DisplayWine detaches it before its own Close. It ends the whole application.
            Application.Exit();
        }

        //A bunch of methods to handle questioning and update buttons/labels
        #region Dynamically Run Methods
        public void SEQ_1()
        {
            // Sparkling branch: the three sweetness answers lead to SEQ_1_1, SEQ_1_2 and SEQ_1_3.
            LabelUpdate("Is the wine...", "Dry?", "Semi-Sweet?", "Sweet?", "", "", "");
        }

        public void SEQ_1_1()
        {
            LabelUpdate("Is the wine a...", "White?", "Pink?", "", "", "", "");
        }

        public void SEQ_1_1_1()
        {
            // Same text as SEQ_1_1_2, but this node is reached through White. Its answers resolve
            // to SEQ_1_1_1_N, while the Pink path resolves to SEQ_1_1_2_N, so identical questions
            // do not share a method.
            LabelUpdate("Is the mousse...", "Large bubbles?", "Medium bubbles?", "Small bubbles?", "", "", "");
        }

        public void SEQ_1_1_1_1()
        {
            LabelUpdate("Is there...", "Nearly no residual sugar?", "Moderate residual sugar?", "", "", "", "");
        }

        public void SEQ_1_1_1_1_1()
        {
            // A leaf node: instead of asking another question, it ends questioning on this form
            // through DisplayWine.
            DisplayWine("Brut Prosecco");
        }

        public void SEQ_1_1_1_1_2()
        {
            DisplayWine("Extra Dry Prosecco");
        }

        public void SEQ_1_1_1_2()
        {
            // Choice3 here is a leaf (SEQ_1_1_1_2_3), while Choice1 and Choice2 each lead to one
            // more question. Branches of the same node can therefore end at different depths.
            LabelUpdate("Would you say there are...", "More tropical notes than apple notes?", "More apple notes than tropical notes?", "Subtle Cocoa Notes", "", "", "");
        }

        public void SEQ_1_1_1_2_1()
        {
            LabelUpdate("Would you say the wine...", "Could not be described as dusty?", "Could be decribed as dusty?", "", "", "", "");
        }

        public void SEQ_1_1_1_2_1_1()
        {
            DisplayWine("Domestic Blanc de Blancs");
        }

        public void SEQ_1_1_1_2_1_2()
        {
            DisplayWine("French Sparkling Wine, not from Champagne");
        }

        public void SEQ_1_1_1_2_2()
        {
            LabelUpdate("Would you say there is...", "Almost no residual sugar?", "Noticable residual sugar?", "", "", "", "");
        }

        public void SEQ_1_1_1_2_2_1()
        {
            DisplayWine("Domestic Brut Sparkling Wine");
        }

        public void SEQ_1_1_1_2_2_2()
        {
            DisplayWine("Domestic Extra Dry Sparkling Wine");
        }

        public void SEQ_1_1_1_2_3()
        {
            DisplayWine("Domestic Blanc de Noirs");
        }

        public void SEQ_1_1_1_3()
        {
            LabelUpdate("Would you say you get...", "Mostly apple/pear notes?", "Brioche notes more prominent than tropical notes?", "Tropical notes more prominent than brioche notes?", "Any cocoa notes?", "", "");
        }

        public void SEQ_1_1_1_3_1()
        {
            LabelUpdate("Would you say there is...", "Almost no residual sugar?", "Some residual sugar and ripeness?", "Some residual sugar with overripe apple notes?", "", "", "");
        }

        public void SEQ_1_1_1_3_1_1()
        {
            DisplayWine("Brut Cava");
        }

        public void SEQ_1_1_1_3_1_2()
        {
            DisplayWine("Extra Dry Cava");
        }

        public void SEQ_1_1_1_3_1_3()
        {
            DisplayWine("Sparkling Vouvray");
        }

        public void SEQ_1_1_1_3_2()
        {
            LabelUpdate("Would you say there is...", "Almost no residual sugar?", "Some noticeable residual sugar?", "", "", "", "");
        }

        public void SEQ_1_1_1_3_2_1()
        {
            DisplayWine("Brut Champagne");
        }

        public void SEQ_1_1_1_3_2_2()
        {
            DisplayWine("Extra Dry Champagne");
        }

        public void SEQ_1_1_1_3_3()
        {
            DisplayWine("Blanc de Blancs Champagne");
        }

        public void SEQ_1_1_1_3_4()
        {
            DisplayWine("Blanc de Noirs Champagne");
        }

        public void SEQ_1_1_2()
        {
            LabelUpdate("Is the mousse...", "Large bubbles?", "Medium bubbles?", "Small bubbles?", "", "", "");
        }

        public void SEQ_1_1_2_1()
        {
            DisplayWine("Prosecco Rose");
        }

        public void SEQ_1_1_2_2()
        {
            DisplayWine("Domestic Sparkling Rose");
        }

        public void SEQ_1_1_2_3()
        {
            LabelUpdate("Would you say you get...", "Fruit notes, but no toast?", "Toast and brioche notes?", "", "", "", "");
        }

        public void SEQ_1_1_2_3_1()
        {
            DisplayWine("Cava Rose");
        }

        public void SEQ_1_1_2_3_2()
        {
            DisplayWine("Champagne Rose");
        }

        public void SEQ_1_2()
        {
            // Semi-sweet sparkling: both answers are leaves, so this path ends after three clicks.
            LabelUpdate("Is the alcohol...", "Noticeable?", "Very balanced?", "", "", "", "");
        }

        public void SEQ_1_2_1()
        {
            DisplayWine("Spumante Domestic Sparkling Wine");
        }

        public void SEQ_1_2_2()
        {
            DisplayWine("Prosecco Spumante");
        }

        public void SEQ_1_3()
        {
            // Sweet sparkling asks about colour. Red maps to SEQ_1_3_1, Pink to SEQ_1_3_2 and
            // White to SEQ_1_3_3.
            LabelUpdate("Is the wine...", "Red?", "Pink?", "White?", "", "", "");
        }

        public void SEQ_1_3_1()
        {
            LabelUpdate("Would you say the red is more...", "True red?", "Rather purple?", "", "", "", "");
        }

        public void SEQ_1_3_1_1()
        {
            LabelUpdate("Is the alcohol...", "Balanced?", "Noticeable?", "", "", "", "");
        }

        public void SEQ_1_3_1_1_1()
        {
            DisplayWine("Italian Brachetto");
        }

        public void SEQ_1_3_1_1_2()
        {
            DisplayWine("Domestic Brachetto");
        }

        public void SEQ_1_3_1_2()
        {
            DisplayWine("Lambrusco");
        }

        public void SEQ_1_3_2()
        {
            DisplayWine("Domestic Pink Moscato");
        }

        public void SEQ_1_3_3()
        {
            LabelUpdate("Is the alcohol...", "Balanced?", "Noticeable?", "", "", "", "");
        }

        public void SEQ_1_3_3_1()
        {
            LabelUpdate("Do you get...", "Intense floral and peach notes?", "Muted floral and peach notes?", "", "", "", "");
        }

        public void SEQ_1_3_3_1_1()
        {
            DisplayWine("Moscato d'Asti");
        }

        public void SEQ_1_3_3_1_2()
        {
            DisplayWine("Italian Moscato, not from Asti");
        }

        public void SEQ_1_3_3_2()
        {
            DisplayWine("Domestic Moscato");
        }

        public void SEQ_2()
        {
            // Still branch: it asks the same sweetness question as SEQ_1 but leads into SEQ_2_1,
            // SEQ_2_2 and SEQ_2_3.
            LabelUpdate("Is the wine...", "Dry?", "Semi-Sweet?", "Sweet?", "", "", "");
        }

        public void SEQ_2_1()
        {
            // Five answers are shown. Choice6 is blank and hidden, so only SEQ_2_1_1 to SEQ_2_1_5
            // must exist.
            LabelUpdate("Is the wine...", "Brown?","Red/Purple?", "Pink?", "White?", "Orange?", "");
        }

        public void SEQ_2_1_1()
        {
            DisplayWine("Sherry, Fino");
        }

        public void SEQ_2_1_2()
        {
            // MessageBox.Show blocks until the message is dismissed. The labels are not changed,
            // so the colour question stays on screen.
            MessageBox.Show("Sorry. I'm still working on still red wines at the moment. This functionality is coming soon!");
            // Removes the "_2" just appended, turning "SEQ_2_1_2" back into "SEQ_2_1". The next
            // click then builds its path from the question still on screen rather than from this
            // dead end.
            sequence = sequence.Substring(0, sequence.Length - 2);
        }

        public void SEQ_2_1_3()
        {
            LabelUpdate("Is the hue a...", "Rich, dark pink?", "Medium pink?", "Pale, nearly clear pink?", "", "", "");
        }

        public void SEQ_2_1_3_1()
        {
            LabelUpdate("Is the fruit...", "Meaty with moderate acidity?", "Meaty with low acidity?", "Bold and juicy?", "", "", "");
        }

        public void SEQ_2_1_3_1_1()
        {
            DisplayWine("Rose of Cabernet Sauvignon");
        }

        public void SEQ_2_1_3_1_2()
        {
            DisplayWine("Bordeaux Rose");
        }

        public void SEQ_2_1_3_1_3()
        {
            DisplayWine("Rose of Syrah");
        }

        public void SEQ_2_1_3_2()
        {
            LabelUpdate("Is there...", "A lot of minerality?", "Not much minerality?", "", "", "", "");
        }

        public void SEQ_2_1_3_2_1()
        {
            LabelUpdate("Is the body...", "Medium?", "Light?", "", "", "", "");
        }

        public void SEQ_2_1_3_2_1_1()
        {
            DisplayWine("Cotes du Rhone Rose");
        }

        public void SEQ_2_1_3_2_1_2()
        {
            LabelUpdate("Is the alcohol...", "Balanced?", "Noticeable?", "", "", "", "");
        }

        public void SEQ_2_1_3_2_1_2_1()
        {
            DisplayWine("French Rose, not Bordeaux, Rhone, or Provence");
        }

        public void SEQ_2_1_3_2_1_2_2()
        {
            // Provence Rose is also reached through SEQ_2_1_3_3_1, so different paths can end at
            // the same guess.
            DisplayWine("Provence Rose");
        }

        public void SEQ_2_1_3_2_2()
        {
            LabelUpdate("Is the fruit more...", "Overripe?", "Underripe?", "", "", "", "");
        }

        public void SEQ_2_1_3_2_2_1()
        {
            DisplayWine("Rose of Gamay");
        }

        public void SEQ_2_1_3_2_2_2()
        {
            DisplayWine("Italian Rose");
        }

        public void SEQ_2_1_3_3()
        {
            LabelUpdate("Is there...", "A lot of minerality?", "Little/no minerality?", "", "", "", "");
        }

        public void SEQ_2_1_3_3_1()
        {
            DisplayWine("Provence Rose");
        }

        public void SEQ_2_1_3_3_2()
        {
            DisplayWine("Rose of Pinot Noir");
        }

        public void SEQ_2_1_4()
        {
            MessageBox.Show("Sorry. I'm still working on still white wines at the moment. This functionality is coming soon!");
            // Same rollback as in SEQ_2_1_2: "SEQ_2_1_4" becomes "SEQ_2_1" again, and the colour
            // question stays answerable.
            sequence = sequence.Substring(0, sequence.Length - 2);
        }

        public void SEQ_2_1_5()
        {
            DisplayWine("Amber Wine (Orange Wine)");
        }

        public void SEQ_2_2()
        {
            // Semi-sweet still wines: White leads into the Riesling and Gewurztraminer questions
            // under SEQ_2_2_3.
            LabelUpdate("Is the wine...", "Brown?", "Red?", "White?", "", "", "");
        }

        public void SEQ_2_2_1()
        {
            DisplayWine("Sherry, not Fino");
        }

        public void SEQ_2_2_2()
        {
            DisplayWine("Beajolais Nouveau");
        }

        public void SEQ_2_2_3()
        {
            LabelUpdate("Are there...", "Obvious diesel notes?", "No diesel notes?", "", "", "", "");
        }

        public void SEQ_2_2_3_1()
        {
            LabelUpdate("Is there...", "Noticeable acidity?", "Little or weak acidity?", "", "", "", "");
        }

        public void SEQ_2_2_3_1_1()
        {
            // Acidity greater than, equal to or less than sweetness maps to SEQ_2_2_3_1_1_1, _2
            // and _3 respectively.
            LabelUpdate("How does the acidity compare to the sugar?...", "Acidity > Sweetness", "Acidity = Sweetness", "Acidity < Sweetness", "", "", "");
        }

        public void SEQ_2_2_3_1_1_1()
        {
            DisplayWine("German Kabinett Riesling");
        }

        public void SEQ_2_2_3_1_1_2()
        {
            DisplayWine("German Spatlese Riesling");
        }

        public void SEQ_2_2_3_1_1_3()
        {
            DisplayWine("German Auslese Riesling");
        }

        public void SEQ_2_2_3_1_2()
        {
            LabelUpdate("Is the alcohol...", "Balanced?", "Noticeable?", "", "", "", "");
        }

        public void SEQ_2_2_3_1_2_1()
        {
            DisplayWine("Domestic Riesling, Washington State");
        }

        public void SEQ_2_2_3_1_2_2()
        {
            DisplayWine("Domestic Riesling, not Washington State");
        }

        public void SEQ_2_2_3_2()
        {
            LabelUpdate("Is the wine...", "A little unbalanced?", "Well-balanced/smooth?", "", "", "", "");
        }

        public void SEQ_2_2_3_2_1()
        {
            DisplayWine("Domestic Gewurztraminer, not Washington State");
        }

        public void SEQ_2_2_3_2_2()
        {
            LabelUpdate("Does the wine have...", "Moderate baking spice notes?", "Muted baking spice notes?", "", "", "", "");
        }

        public void SEQ_2_2_3_2_2_1()
        {
            DisplayWine("German Gewurztraminer");
        }

        public void SEQ_2_2_3_2_2_2()
        {
            DisplayWine("Domestic Gewurztraminer, Washington State");
        }

        public void SEQ_2_3()
        {
            // Sweet still wines: "Other" at Choice5 resolves to SEQ_2_3_5, the last method in the
            // region.
            LabelUpdate("Is the wine...", "Brown?", "Red?", "Pink?", "White?", "Other", "");
        }

        
        public void SEQ_2_3_1()
        {
            LabelUpdate("Are the notes more...", "Honey?", "Nutty/maple with little raisin?", "Nutty/maple with obvious raisin?", "", "", "");
        }

        public void SEQ_2_3_1_1()
        {
            LabelUpdate("Is the fruit more...", "Ripe apricot/floral?", "Dried fruit and syrup?", "", "", "", "");
        }

        public void SEQ_2_3_1_1_1()
        {
            DisplayWine("Pineau de Charantes");
        }

        public void SEQ_2_3_1_1_2()
        {
            DisplayWine("Pedro Ximenez");
        }

        public void SEQ_2_3_1_2()
        {
            LabelUpdate("Is the alcohol...", "Balanced?", "Noticeable?", "", "", "", "");
        }

        public void SEQ_2_3_1_2_1()
        {
            DisplayWine("Tawny Porto, Portugal");
        }

        public void SEQ_2_3_1_2_2()
        {
            DisplayWine("Tawny Port, not from Portugal");
        }

        public void SEQ_2_3_1_3()
        {
            LabelUpdate("Is there...", "Moderate acidity?", "Low acidity?", "", "", "", "");
        }

        public void SEQ_2_3_1_3_1()
        {
            DisplayWine("Madiera");
        }

        public void SEQ_2_3_1_3_2()
        {
            DisplayWine("Cream Sherry");
        }

        public void SEQ_2_3_2()
        {
            LabelUpdate("Do you notice...", "Any subtle cocoa notes?", "Intense fruit?", "Intense baking spice?", "Dark, syrupy fruit?", "", "");
        }

        public void SEQ_2_3_2_1()
        {
            // The same guess also ends the sparkling path SEQ_1_3_1_1_2.
            DisplayWine("Domestic Brachetto");
        }

        public void SEQ_2_3_2_2()
        {
            DisplayWine("Domestic Fruit Wine");
        }

        public void SEQ_2_3_2_3()
        {
            DisplayWine("Gluhwein");
        }

        public void SEQ_2_3_2_4()
        {
            LabelUpdate("Is the wine...", "Lacking in depth/complexity?", "Quite complex?", "", "", "", "");
        }

        public void SEQ_2_3_2_4_1()
        {
            DisplayWine("Ruby Port, not from Portugal");
        }

        public void SEQ_2_3_2_4_2()
        {
            DisplayWine("Ruby Porto, Portugal");
        }

        public void SEQ_2_3_3()
        {
            // Gives the same guess as SEQ_1_3_2 on the sparkling side.
            DisplayWine("Domestic Pink Moscato");
        }

        public void SEQ_2_3_4()
        {
            // Four answers are shown, so SEQ_2_3_4_1 to SEQ_2_3_4_4 must exist. Two of them are
            // leaves and two ask a further question.
            LabelUpdate("Does the wine have...", "Citrus notes?", "Floral and stone fruit notes?", "Nutty notes?", "Raisin notes?", "", "");
        }

        public void SEQ_2_3_4_1()
        {
            DisplayWine("Sauternes");
        }

        public void SEQ_2_3_4_2()
        {
            LabelUpdate("Is the viscosity...", "Syrupy/thick", "Wine-like/thin", "", "", "", "");
        }

        public void SEQ_2_3_4_2_1()
        {
            DisplayWine("Tokaji");
        }

        public void SEQ_2_3_4_2_2()
        {
            DisplayWine("Domestic Moscato");
        }

        public void SEQ_2_3_4_3()
        {
            DisplayWine("White Porto, Portugal");
        }

        public void SEQ_2_3_4_4()
        {
            LabelUpdate("Is the wine...", "Lacking in depth/complexity?", "Quite complex?", "", "", "", "");
        }

        public void SEQ_2_3_4_4_1()
        {
            DisplayWine("Ice Wine, not from Germany");
        }

        public void SEQ_2_3_4_4_2()
        {
            DisplayWine("German Eiswein");
        }

        public void SEQ_2_3_5()
        {
            // Last leaf of the tree. Adding an answer to any question needs a public method named
            // for its full path, such as SEQ_2_3_6 for a sixth answer to SEQ_2_3.
            DisplayWine("Domestic Fruit Wine");
        }


        #endregion
    }
}

/*
 * Exercises the RFID_14443B form against a simulated card stored as iso14443b_card.bin under
 * PDA_DEVICE_DIR. Each test opens the form, which wakes the card, then fills the address and
 * length boxes and calls a button handler. Answer feeds the handler's input dialogs in order and
 * returns how many were shown, so a test can tell whether a handler stopped after the password
 * prompt. Written data stays in the card file, so a write can be read back by a second, freshly
 * opened form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WincePda.EN.RFID_14443B;
using Xunit;

namespace Tests
{
    public class RFID14443BTests
    {
        static string Card { get { return Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR"), "iso14443b_card.bin"); } }

        /// <summary>Opens the form and wakes the card on the reader.</summary>
        static RFID_14443B Open()
        {
            RFID_14443B f = new RFID_14443B();
            f.Show();
            // The card buttons are enabled only after a successful wake, so every test wakes
            // first.
            Ui.Click(f, "btnCardWake_Click");
            return f;
        }

        /// <summary>Runs a handler, answering its input dialogs in turn with the given texts (null = as offered).</summary>
        static int Answer(Form f, string handler, params string[] inputs)
        {
            // n both counts the dialogs and indexes inputs; a handler that opens more dialogs than
            // inputs given throws IndexOutOfRangeException inside the callback.
            int n = 0;
            Ui.Run(() => Ui.Click(f, handler), d =>
            {
                // A null entry leaves the text the dialog offers, as with the default password.
                if (inputs[n] != null) Ui.Get<TextBox>(d, "textBoxInput").Text = inputs[n];
                n++;
                Ui.Click(d, "btnOK_Click");
                return true;
            });
            return n;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Wake_enables_the_card_buttons_only_with_a_card(bool card)
        {
            // Moving the card file away simulates an empty reader; the finally block moves it back
            // so later tests find the card.
            if (!card) File.Move(Card, Card + ".away");
            RFID_14443B f = null;
            try
            {
                f = Open();
                Assert.Equal(card, Ui.Get<Button>(f, "btnUserWrite").Enabled);
                Assert.Equal(card, Ui.Get<Button>(f, "button8").Enabled);
                // 22 and 20 are the lengths of "Card wake-up succeeded" and "Card wake-up
                // failed.", so only the start of the text is compared.
                Assert.Equal(card ? "Card wake-up succeeded" : "Card wake-up failed.", Ui.Text(f, "textBox1").Substring(0, card ? 22 : 20));
            }
            finally
            {
                if (f != null) f.Close();
                if (!card) File.Move(Card + ".away", Card);
            }
        }

        [Fact]
        public void Written_text_is_read_back_after_the_default_password()
        {
            RFID_14443B f = Open();
            try
            {
                Ui.Get<ComboBox>(f, "comboBox1").Text = "3";
                Ui.Get<TextBox>(f, "textBox2").Text = "16";
                // Two dialogs: the password, kept as offered, then the data to write.
                Assert.Equal(2, Answer(f, "btnUserWrite_Click", null, "Hello 14443B"));
                Assert.Equal("User area3Write data successfully.。", Ui.Text(f, "textBox1"));
            }
            finally { f.Close(); }

            f = Open();
            try
            {
                Ui.Get<ComboBox>(f, "comboBox1").Text = "3";
                Ui.Get<TextBox>(f, "textBox2").Text = "16";
                // 12 is the length of "Hello 14443B", so the read covers exactly what was written
                // at address 16 of user area 3.
                Ui.Get<TextBox>(f, "textBox3").Text = "12";
                Ui.Click(f, "btnUserRead_Click");
                // The expected hex is built from the same text and encoding used for the write,
                // after a fixed prefix.
                Assert.Equal("User Area3:B20C00" + BitConverter.ToString(System.Text.Encoding.Default.GetBytes("Hello 14443B")).Replace("-", ""),
                    Ui.Text(f, "textBox1"));
            }
            finally { f.Close(); }
        }

        [Theory]
        [InlineData("123456", "Password validation error")]
        [InlineData("70BA", "Password length should be 3 bytes")]
        public void A_wrong_password_writes_nothing(string password, string message)
        {
            RFID_14443B f = Open();
            try
            {
                Ui.Get<ComboBox>(f, "comboBox1").Text = "4";
                Ui.Get<TextBox>(f, "textBox2").Text = "0";
                // Only the password dialog is answered, so the handler refuses before asking for
                // data and "never asked" is never used.
                Assert.Equal(1, Answer(f, "btnUserWrite_Click", password, "never asked"));
                Assert.Equal(message, Ui.Text(f, "textBox1"));
            }
            finally { f.Close(); }
        }

        /// <summary>
        /// Each read is held to the room after its own start address, whichever box was typed last;
        /// a start address that is not a number leaves the label at the whole zone.
        /// </summary>
        [Fact]
        public void Reads_are_limited_by_their_own_start_address()
        {
            RFID_14443B f = Open();
            try
            {
                Ui.Get<TextBox>(f, "textBox2").Text = "5x";
                // A start address that is not a number leaves the label at the whole zone.
                Assert.Equal("0-512", Ui.Text(f, "label5"));
                Ui.Get<ComboBox>(f, "comboBox1").Text = "3";
                Ui.Get<TextBox>(f, "textBox2").Text = "500";
                Ui.Get<TextBox>(f, "textBox5").Text = "0";
                Ui.Get<TextBox>(f, "textBox3").Text = "20";
                Ui.Click(f, "btnUserRead_Click");
                // A read of 20 from address 500 would end at 520, past 512, so it is refused.
                Assert.Equal("the demo only read the data within the single sector", Ui.Text(f, "textBox1"));
                Ui.Get<TextBox>(f, "textBox2").Text = "501";
                Ui.Get<TextBox>(f, "textBox4").Text = "100";
                Ui.Click(f, "btnSystemRead_Click");
                // Although 501 was typed last into the user start box, the system read is limited
                // by its own start box (0), so 100 bytes from 0 succeed.
                Assert.StartsWith("System Area:B6", Ui.Text(f, "textBox1"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void System_area_shows_the_answer_to_reset()
        {
            RFID_14443B f = Open();
            try
            {
                Ui.Get<TextBox>(f, "textBox5").Text = "0";
                Ui.Get<TextBox>(f, "textBox4").Text = "8";
                Ui.Click(f, "btnSystemRead_Click");
                // Reads 8 bytes from address 0 of the system area.
                Assert.Equal("System Area:B608003BB2110010800002", Ui.Text(f, "textBox1"));
            }
            finally { f.Close(); }
        }

        [Theory]
        [InlineData("btnSystemWrite_Click", null, "Please do not modify the system area unless being professional!")]
        [InlineData("btnSetPassword_Click", null, "Security setting succeeded!01-00-0A")]
        [InlineData("btnSendMAC_Click", "AB", "Sending MAC successfully!02-00-41")]
        [InlineData("button8_Click", "A1B2", "sending data to the subpanel successfully,returned data00-02-00-A1-B2-00-00")]
        public void Card_buttons_send_their_frames_and_show_the_reply(string handler, string input, string reply)
        {
            RFID_14443B f = Open();
            try
            {
                // The same selection and key are used for every button in this theory.
                Ui.Get<ComboBox>(f, "comboBox2").SelectedIndex = 4;
                Ui.Get<TextBox>(f, "textBox6").Text = "0123456789ABCDEF";
                // With input null, Answer gets one null entry, so a single dialog keeps its
                // offered text.
                Answer(f, handler, input);
                // Only the start is compared, as the reply may run on beyond it.
                Assert.StartsWith(reply, Ui.Text(f, "textBox1"));
            }
            finally { f.Close(); }
        }
    }
}

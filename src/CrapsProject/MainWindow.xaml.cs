/*
 * Runs a single-window craps game with betting. New Game shows a dialog, and its confirm button
 * sets the starting balance. Place Bet then takes the stake and enables Roll Dice. Each roll goes
 * through rollDice and checkWinner, which call winner or loser to update the counters, percentage
 * and balance. Play Again clears the board for the next bet. All game state lives in the instance
 * fields and is shared by every handler, so a balance must be confirmed before betting and a bet
 * placed before rolling.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace CrapsProject
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        #region INSTANCE VARIABLES

        int playerWins = 0;
        int houseWins = 0;
        int totalGames = 0;
        float winPercentage = 0;

        /// <summary>
        /// Set only by the confirmation dialog. A bet is deducted up front and a win adds back
        /// twice the bet, so the net result is plus one bet on a win and minus one bet on a loss.
        /// </summary>
        int lifeSavings; // Account money / betting money ?
        int betAmount; // the risk each player is willing to take on the Dice.
        /// <summary>
        /// Zero means no point is set yet. It moves together with hasPoint: both are set in
        /// rollDice and both are cleared in checkWinner and New Game.
        /// </summary>
        int pointValue = 0;

        bool hasPoint = false;

        #endregion

        public MainWindow()
        {
            InitializeComponent();
        }

        private void mu_About_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Created By:    Sam Porter\n" +
                            "App Version:  1.1\n" +
                            ".NET Version: 4.6.1\n" +
                            "Platform:        x64");
        }

        private void mu_Rules_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("A player rolls two dice where each die has six faces in the usual way (values 1 through 6).\n" +
                "After the dice have come to rest the sum of the two upward faces is calculated.\n" +
                "The first roll\n" +
                "If the sum is 7 or 11 on the first throw the roller / player wins.\n" +
                "If the sum is 2, 3 or 12 the roller/ player loses, that is the house wins.\n" +
                "If the sum is 4, 5, 6, 8, 9, or 10, that sum becomes the roller / player's 'point'.\n" +
                "Continue given the player's point\n" +
                "Now the player must roll the 'point' total before rolling a 7 in order to win.\n" +
                "If they roll a 7 before rolling the point value they got on the first roll the roller / player loses(the 'house' wins).\n" +
                "\nIN MY VERSION, TO SKIP BETTING, ENTER A BET OF ZERO. IT MAKES FOR QUICKER GAME PLAY WHEN USING THE HOTKEYS: 'Alt+b', 'Alt_d', 'Alt_a' ");
        }

        private void mu_Quit_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void btn_rollDice_Click(object sender, RoutedEventArgs e)
        {
            rollDice();
        }

        private void btn_playAgain_Click(object sender, RoutedEventArgs e)
        {
            playAgain();
        }

        private void btn_placeBet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // int.Parse throws on empty, non-numeric or out-of-range text, and the catch below
                // shows that message. A bet of zero passes both checks, which matches the rules
                // text about skipping betting.
                betAmount = int.Parse(tb_betAmount.Text);
                //  extra protection for bad value for life savings
                if ((lifeSavings - betAmount) < 0)
                {
                    throw new Exception("Bet cannot exceed " + lifeSavings);
                } // end if
                // A negative bet gets past the check above, since 100 - (-5) = 105 is not below
                // zero, so it is rejected here.
                if (betAmount < 0)
                {
                    throw new Exception("Bet must be a positive number!");
                }
                // The stake leaves the balance now. winner() repays it with a profit, and loser()
                // takes nothing more.
                lifeSavings -= betAmount; // adjust life savings by the bet value.
                tb_lifeSavings.Text = lifeSavings.ToString(); // update life savings
                btn_placeBet.IsEnabled = false;

                btn_rollDice.IsEnabled = true;
            } // end try
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            } // end catch
        }

        private void mu_NewGame_Click(object sender, RoutedEventArgs e)
        {
            // Counters, percentage and point are reset, but lifeSavings keeps its old value until
            // the dialog is confirmed.
            LifeSavingsDialogBox.Visibility = Visibility.Visible;
            tb_playerWins.Text = "";
            tb_houseWins.Text = "";
            tb_winPercent.Text = "";
            playerWins = 0;
            houseWins = 0;
            totalGames = 0;
            winPercentage = 0;
            pointValue = 0;
            hasPoint = false;
            tb_point.Text = "";
            btn_rollDice.IsEnabled = false;
            btn_placeBet.IsEnabled = true;
            mu_NewGame.IsEnabled = true;
        }

        private void confirmationbutton_Click(object sender, RoutedEventArgs e)
        {
            tb_lifeSavings.Text = UserAmountTextBox.Text;
            try
            {
                //  protection for bad value input for life savings
                lifeSavings = int.Parse(tb_lifeSavings.Text);
                // For example, "0" or "-10" fails here and "abc" fails in Parse. In both cases the
                // dialog stays visible until a positive integer is entered.
                if (!(lifeSavings > 0))
                {
                    throw new Exception("Life Saving must be greater than zero");
                }
                LifeSavingsDialogBox.Visibility = Visibility.Collapsed;
            } // end try
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            } // end catch
        }

        // ROLL DICE, CALCULATE THE RESULT
        private void rollDice()
        {
            Random rand = new Random();
            bool endGame = false;

            // create two random numbers
            int num01 = rand.Next(1, 7);
            int num02 = rand.Next(1, 7);
            int tot = (num01 + num02);

            //  1. get values to textboxes
            tb_die1.Text = num01.ToString();
            tb_die2.Text = num02.ToString();
            tb_total.Text = tot.ToString();

            //  2. find the winner
            endGame = checkWinner(tot);

            // This holds only on a come-out roll of 4, 5, 6, 8, 9 or 10, which becomes the point.
            // For example, after a come-out of 8 the point is 8. Later an 8 wins, a 7 loses, and
            // any other total leaves the point as it is, because pointValue is no longer zero.
            if (!endGame && pointValue == 0)
            {
                pointValue = tot;
                tb_point.Text = pointValue.ToString();
                hasPoint = true;
            } // end point if
            

            if (endGame)
            {
                btn_rollDice.IsEnabled = false;
                btn_playAgain.IsEnabled = true;
            }
            // The bet was already deducted, so a loss that empties the balance ends the session
            // here.
            if (endGame && !(lifeSavings > 0))
            {
                youFail();
            }
        }

        private bool checkWinner(int total)
        {
            bool isGameOver = false;
           
                // At most one branch fires per call. The come-out checks need hasPoint false, and
                // the point checks need it true. The point can never be 7, because a 7 on the
                // come-out is a natural.
                if (hasPoint == false && (total == 7 || total == 11))
                {
                    winner();
                    isGameOver = true;
                } // naturals

                if (hasPoint == false && (total == 2 || total == 3 || total == 12))
                {
                    loser();
                    isGameOver = true;
                } // craps

                // The point is cleared on either outcome so the next game starts with a fresh
                // come-out roll.
                if (hasPoint == true && total == pointValue)
                {
                    winner();
                    pointValue = 0;
                    hasPoint = false;
                    isGameOver = true;
                } // point winner
                if (hasPoint == true && total == 7)
                {
                    loser();
                    pointValue = 0;
                    hasPoint = false;
                    isGameOver = true;
                } // point loser
            return isGameOver;
        } // end checkWinner

        private void playAgain()
        {
            // There is no point to reset here, because checkWinner already cleared it when the
            // game ended.
            tb_die1.Text = "";
            tb_die2.Text = "";
            tb_total.Text = "";
            tb_point.Text = "";
            btn_playAgain.IsEnabled = false;
            btn_placeBet.IsEnabled = true;
            lbl_outcome1.Content = "";
            lbl_outcome2.Content = "";
            lbl_outcome3.Content = "";
            lbl_outcome4.Content = "";

        }

        public void winner()
        {
            lbl_outcome1.Foreground = Brushes.Red;
            lbl_outcome2.Foreground = Brushes.Red;
            lbl_outcome3.Foreground = Brushes.Red;
            lbl_outcome4.Foreground = Brushes.Red;
            lbl_outcome1.Content = "Winner";
            lbl_outcome2.Content = "Winning";
            lbl_outcome3.Content = "Great";
            lbl_outcome4.Content = "Super Star";
            playerWins++;
            tb_playerWins.Text = playerWins.ToString();
            calcWinPercent();
            // increment lifeSavings Value by 2 * bet
            lifeSavings += (2 * betAmount);
            tb_lifeSavings.Text = lifeSavings.ToString();

        }
        public void loser()
        {
            lbl_outcome1.Foreground = Brushes.Red;
            lbl_outcome2.Foreground = Brushes.Red;
            lbl_outcome3.Foreground = Brushes.Red;
            lbl_outcome4.Foreground = Brushes.Red;
            lbl_outcome1.Content = "Loser";
            lbl_outcome2.Content = "Not Good";
            lbl_outcome3.Content = "Fail";
            lbl_outcome4.Content = "Losing";
            // The balance is not touched here because the bet was already subtracted when it was
            // placed.
            houseWins++;
            tb_houseWins.Text = houseWins.ToString();
            calcWinPercent();
        }

        public void youFail()
        {
            // Reached Horrible Lose - life savings is exhausted.
            if (!(lifeSavings > 0))
            {
                MessageBox.Show("What happens in Vegas stays in Vegas...Along with your money.\n" +
                    "Start a new game or quit.");
                // All play buttons are turned off, so the New Game menu is the only way to
                // continue.
                btn_placeBet.IsEnabled = false;
                btn_playAgain.IsEnabled = false;
                btn_rollDice.IsEnabled = false;
                mu_NewGame.IsEnabled = true;
            }
        }


        private void calcWinPercent()
        {
            // Each winner or loser call counts as exactly one game.
            totalGames++;
            // The float cast avoids integer division. For example, 3 wins in 4 games gives 0.75,
            // which becomes 75 below.
            winPercentage = (float)playerWins / totalGames;
            winPercentage = winPercentage * 100;
            tb_winPercent.Text = winPercentage.ToString();
        }
    }
}

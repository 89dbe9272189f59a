/*
 * Runs checks shared by the demo forms as xUnit theories: each form type comes from a TheoryData
 * list and is started through Ui.Start with a board count. AllForms lists five programs for the
 * Exit check. LoopForms lists only the three whose Active click is expected to reject board number
 * 0.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace PIODIO_Demos.Tests
{
    public class CommonTests
    {
        public static TheoryData<Type> AllForms = new TheoryData<Type>
        {
            typeof(PIOD168_DIO.Form1), typeof(PIOD144_DIO.Form1), typeof(PIOD48_Demo.Form1), typeof(PIOD48_Int4.Form1), typeof(PIOD96_Demo.Form1)
        };

        public static TheoryData<Type> LoopForms = new TheoryData<Type>
        {
            typeof(PIOD168_DIO.Form1), typeof(PIOD144_DIO.Form1), typeof(PIOD48_Demo.Form1)
        };

        [Theory, MemberData(nameof(AllForms))]
        public void Exit_closes_the_window(Type form)
        {
            Form f = Ui.Start(form, 1);
            Ui.Click(f, "btnExit");
            Assert.True(f.IsDisposed);
        }

        [Theory, MemberData(nameof(LoopForms))]
        public void Active_with_no_card_rejects_the_board_number(Type form)
        {
            using (Form f = Ui.Start(form, 0))
            {
                Ui.Click(f, "btnActive");
                Assert.Equal(new[] { "Invalid board number,Please Retry!!!" }, Ui.Lines(f));
            }
        }
    }
}

/*
 * Drives the Italian and UK method dialogs without showing them, reaching their private controls
 * and handlers through Reflect. Each test seeds a value, checks that the matching control shows
 * it, edits the control, calls the handler the form would raise and reads the result back.
 */
using System;
using System.Windows.Forms;
using LANNOLOR.HazardMapping.GUI;
using Xunit;

namespace LANNOLOR.HazardMapping.Tests
{
    public class MethodDialogTests
    {
        [Fact]
        public void ItalianMethodTakesTheTypedVelocityFactorWhenTheBoxIsLeft()
        {
            ItalianMethod dialog = new ItalianMethod();
            dialog.Fac = 1.5f;
            TextBox box = Reflect.Field<TextBox>(dialog, "tbVelocity");
            // The expected text comes from ToString, so the check holds under any current culture.
            Assert.Equal(1.5f.ToString(), box.Text);

            box.Text = 2.25f.ToString();
            // An unshown form never moves focus, so the Leave handler is called directly. That
            // call is what copies the text back into Fac.
            Reflect.Call(dialog, "tbVelocity_Leave", box, EventArgs.Empty);

            Assert.Equal(2.25f, dialog.Fac);
        }

        [Fact]
        public void UKMethodsShowsTheModelAndOkWritesTheChoices()
        {
            UKMethods dialog = new UKMethods();
            UKMethodsModel model = new UKMethodsModel();
            model.UKMethod = 2;
            model.VelocityConstant = 0.8f;
            model.LandUse = "Urban";
            dialog.SetDialogData(model);
            RadioButton uk1 = Reflect.Field<RadioButton>(dialog, "rbUK1");
            RadioButton uk2 = Reflect.Field<RadioButton>(dialog, "rbUK2");
            ComboBox landUse = Reflect.Field<ComboBox>(dialog, "cbDebris");
            TextBox box = Reflect.Field<TextBox>(dialog, "tbVelocity");
            Assert.True(uk2.Checked);
            // The land use list is enabled under method 2 and disabled under method 1, as the
            // toggles below confirm.
            Assert.True(landUse.Enabled);
            Assert.Equal("Urban", landUse.SelectedItem);
            Assert.Equal(0.8f.ToString(), box.Text);

            uk1.Checked = true;
            Assert.False(landUse.Enabled);
            uk2.Checked = true;
            Assert.True(landUse.Enabled);
            landUse.SelectedItem = "Woodland";
            box.Text = 1.5f.ToString();
            Reflect.Call(dialog, "tbVelocity_Leave", box, EventArgs.Empty);
            // The OK handler moves the choices into Model, and picking "Woodland" is expected to
            // give DominatDebris 2.
            Reflect.Call(dialog, "btnOK_Click", null, EventArgs.Empty);

            Assert.Equal(2, dialog.Model.UKMethod);
            Assert.Equal(1.5f, dialog.Model.VelocityConstant);
            Assert.Equal(2, dialog.Model.DominatDebris);
            Assert.Equal("Woodland", dialog.Model.LandUse);
        }
    }
}

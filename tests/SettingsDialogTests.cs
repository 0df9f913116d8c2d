/*
 * Drives the settings dialog through its private controls, fetched by reflection, and checks that
 * edits land in the session's settings. xUnit builds a new session and form for each test and
 * disposes the form afterwards. Parallel runs are off because CT.Current and App.TranslateForms
 * are static and shared.
 */
using Obsalin;
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsDialogTests : IDisposable
{
    readonly AppSession session = new AppSession();
    readonly FrmLocantoComMxSetting form;

    public SettingsDialogTests()
    {
        form = new FrmLocantoComMxSetting(session);
    }

    public void Dispose() => form.Dispose();

    /// <summary>
    /// Reads a private instance field by name; if the field is renamed, GetField returns null and
    /// the call throws.
    /// </summary>
    T Get<T>(string name) =>
        (T)typeof(FrmLocantoComMxSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    [Fact]
    public void DialogOpensTranslated()
    {
        form.Show();
        Assert.Equal(CT.Current.Options, form.Text);
        Assert.Equal(CT.Current.Filters, Get<TabPage>("TabFilters").Text);
        Assert.Contains(form, App.TranslateForms);
        CT old = CT.Current;
        CT.Current = new CT { Filters = "Filtros" };
        // The original texts are restored before asserting, so a failure cannot leak the swapped
        // instance into later tests.
        form.TranslateForm();
        CT.Current = old;
        Assert.Equal("Filtros", Get<TabPage>("TabFilters").Text);
    }

    [Fact]
    public void SettingsLoadFromConfig()
    {
        form.Show();
        Assert.Equal("alice", Get<TextBox>("Username").Text);
        Assert.Equal("7", Get<TextBox>("IntervalListMin").Text);
        Assert.Equal("5", Get<TextBox>("IntervalListMax").Text);
        Assert.Equal("5", Get<TextBox>("IntervalDetailMax").Text);
        // No stored ciphertext is set here, so the password box is expected to stay empty.
        Assert.Equal("", Get<TextBox>("Password").Text);
    }

    [Fact]
    public void StoredPasswordIsDecrypted()
    {
        // Encrypts with the same container name, PKCS#1 v1.5 padding and Base64 form that
        // DecryptRSA reads; this must run before Show, which raises Load.
        using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = Module1.SERT("䴙", 100118581) }))
            session.Cfg.Password = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("s3cret"), false));
        form.Show();
        Assert.Equal("s3cret", Get<TextBox>("Password").Text);
    }

    [Fact]
    public void PhoneFormatIsChosenFromList()
    {
        form.Show();
        ComboBox phoneFormat = Get<ComboBox>("PhoneFormat");
        // The list starts with no selection; only picking index 0 fires SelectedIndexChanged and
        // stores the item.
        Assert.Equal(-1, phoneFormat.SelectedIndex);
        phoneFormat.SelectedIndex = 0;
        Assert.Equal(phoneFormat.Items[0], session.Cfg.PhoneFormat);
    }

    [Fact]
    public void TypedPhoneInitialsAreShown()
    {
        form.Show();
        Get<ComboBox>("PhoneFormat").SelectedIndex = 0;
        Get<TextBox>("FilterPhoneInitial").Text = "55";
        Assert.Equal("55", session.Cfg.FilterPhoneInitial);
        string info = Get<Label>("FilterPhoneInitialInfo").Text;
        Assert.Contains("55", info);
        Assert.EndsWith(CT.Current.PhoneInitial, info);
    }

    [Fact]
    public void SaveOnlyHasPhoneIsStored()
    {
        form.Show();
        Get<CheckBox>("IsSaveOnlyHasPhone").Checked = true;
        Assert.True(session.Cfg.IsSaveOnlyHasPhone);
    }

    [Fact]
    public void ResetPutsConfigValuesBack()
    {
        form.Show();
        Get<TextBox>("Username").Text = "bob";
        // PerformClick fires BtnReset_Click, which is expected to reload the configured value over
        // the edit.
        Get<Button>("BtnReset").PerformClick();
        Assert.Equal("alice", Get<TextBox>("Username").Text);
    }

    [Fact]
    public void GetBetweenIsEmptyWithoutDelimiter()
    {
        // A missing start gives "" for "b]", and a missing end gives "" for "[b".
        Assert.Equal("b", StringHelper.GetBetween("[b]", "[", "]"));
        Assert.Equal("", StringHelper.GetBetween("b]", "[", "]"));
        Assert.Equal("", StringHelper.GetBetween("[b", "[", "]"));
    }
}

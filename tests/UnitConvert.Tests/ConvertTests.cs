/*
 * Drives the converter through MainWindow: each case picks a tab, types a quantity, selects units
 * by list position and reads the result box. The remaining tests call the converter classes
 * directly. A fresh window is opened before every test and closed after it.
 */
using System;
using System.Windows.Forms;
using DalsaNor;
using NUnit.Framework;
using UnitConvert;
using ValueType = UnitConvert.ValueType;

[TestFixture]
public class ConvertTests
{
    MainWindow window;

    [SetUp]
    public void Open()
    {
        window = new MainWindow();
    }

    [TearDown]
    public void Close()
    {
        window.form.Close();
    }

    /// <summary>
    /// from and to are combo list positions. On the Weight tab, 15 is Pound and 7 is Kilogram,
    /// matching the Weight typeNames order.
    /// </summary>
    [TestCase("Weight", "10", 15, 7, "10 Pound   =  4.5359237 Kilogram")]
    [TestCase("Weight", "4.5359237", 7, 15, "4.5359237 Kilogram   =  10 Pound")]
    [TestCase("Distance", "1", 8, 6, "1 Mile   =  1,609 Meter")]
    [TestCase("Distance", "1609.344", 6, 8, "1,609 Meter   =  1 Mile")]
    [TestCase("Temperature", "100", 0, 1, "100 Degree Celsius   =  212 Degree Fahrenheit")]
    [TestCase("Temperature", "212", 1, 0, "212 Degree Fahrenheit   =  100.00000008 Degree Celsius")]
    [TestCase("Volume", "1", 33, 36, "1 Liter   =  1,000 Milliliter")]
    [TestCase("Volume", "1000", 36, 33, "1,000 Milliliter   =  1 Liter")]
    [TestCase("Roman Numeral", "MCMXCIV", 0, 1, "MCMXCIV Roman   =  1994 Decimal")]
    [TestCase("Roman Numeral", "1994", 1, 0, "1994 Decimal   =  MCMXCIV Roman")]
    [TestCase("Roman Numeral", "12", 0, 1, "XII Roman   =  12 Decimal")]
    public void TabConvertsBothWays(string tab, string quantity, int from, int to, string result)
    {
        window.Tab(tab);
        Assert.AreEqual(result, window.Convert(quantity, from, to));
    }

    [Test]
    public void UnitOutsideTheClassIsRefused()
    {
        // Meter lies outside Weight's range and Pound outside Distance's, so both constructors
        // throw.
        Assert.Throws<ArgumentOutOfRangeException>(() => new Weight(1, ValueType.Meter));
        Assert.Throws<ArgumentOutOfRangeException>(() => new Distance(new Distance(1, ValueType.Mile), ValueType.Pound));
        Assert.AreEqual(ValueType.ValueUndef, new Weight().integerToValueType(20));
        // The parameterless constructor leaves the type ValueUndef, so label falls through to the
        // last name.
        Assert.AreEqual("Undefined", new Distance().label());
    }

    [Test]
    public void BadRomanNumeralGivesNoValue()
    {
        // "1.2.3" is not a number, so the object holds no value and reports that in note.
        var bad = new RomanNumeral("1.2.3", ValueType.Decimal_numeral);
        Assert.AreEqual("", bad.getStringValue());
        Assert.AreEqual("Value is not valid", bad.note);
        Assert.AreEqual("", bad.RomanNumeralString);
        Assert.AreEqual("", bad.getStringValue());
        // Copying an invalid object into the Roman type still gives an empty value.
        Assert.AreEqual("", new RomanNumeral(bad, ValueType.Roman_numeral).getStringValue());
    }

    [Test]
    public void ZeroTurnsRomanAndBack()
    {
        // Zero has no Roman numeral; switching the type to Roman and back must still leave "0".
        var zero = new RomanNumeral(0.0);
        zero.Type = ValueType.Roman_numeral;
        zero.Type = ValueType.Decimal_numeral;
        Assert.AreEqual(ValueType.Decimal_numeral, zero.Type);
        Assert.AreEqual("0", zero.getStringValue());
    }

    [Test]
    public void LastListPositionAsDefaultIsSkipped()
    {
        var convert = window.Panel<ConvertCtl>();
        string[] names = new Temperature().typeNames;
        // Both lists get the last position, Undefined, as their default, yet the to-list ends up
        // with one item fewer than names.
        convert.setFromLabels(names, names.Length - 1);
        convert.setToLabels(names, names.Length - 1);
        Assert.AreEqual(names.Length - 1, window.Find<jComComboBox>("comboBox2").Items.Count);
    }

    [Test]
    public void BmiFromFeetAndPoundsOrMetresAndKilograms()
    {
        window.Tab("BMI");
        window.Find<NumericUpDown>("numericUpDown1").Value = 5;
        window.Find<NumericUpDown>("numericUpDown2").Value = 10;
        window.Find<TextBox>("lbWeight").Text = "154";
        // The other fields update only when focus leaves an edited field, which Leave sends by
        // calling OnLeave.
        window.Leave("lbWeight");
        // 5 ft 10 in is 70 × 0.0254 = 1.778 m, shown as 1.78, and 154 lb × 0.45359237 = 69.853 kg,
        // shown as 69.85. 69.853 / 1.778² is about 22.0965, so the label starts with 22.09.
        Assert.AreEqual("1.78", window.Find<TextBox>("MeterHeight").Text);
        Assert.AreEqual("69.85", window.Find<TextBox>("kgWeight").Text);
        StringAssert.StartsWith("22.09", window.Find<Label>("bmiLabel").Text);
        Assert.AreEqual("Normal", window.Find<Label>("categoryLabel").Text);

        window.Find<TextBox>("MeterHeight").Text = "1.6";
        window.Find<TextBox>("kgWeight").Text = "90";
        window.Leave("kgWeight");
        // 90 kg / 0.45359237 = 198.416 lb. 1.6 m is 62.99 inches, which the spinners show as 5 ft
        // 2 in. 90 / 1.6² = 35.156.
        Assert.AreEqual("198.42", window.Find<TextBox>("lbWeight").Text);
        Assert.AreEqual(5m, window.Find<NumericUpDown>("numericUpDown1").Value);
        Assert.AreEqual(2m, window.Find<NumericUpDown>("numericUpDown2").Value);
        StringAssert.StartsWith("35.15", window.Find<Label>("bmiLabel").Text);
        Assert.AreEqual("Obese Class II (Severely obese)", window.Find<Label>("categoryLabel").Text);
    }
}

/*
 * Exercises the rules behind jobs, promotions, energy items, training, furniture, shops and
 * translated texts by loading the city scene, setting stats on Master directly to reach a branch,
 * then sending Run click scripts of the form "click <object> <handler> [argument]". Each test
 * checks the fields, shown texts, warnings, stored preferences and logged output that result.
 * Tests that call Restart check which of those values are present again after reloading.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void Workplaces_HiringMarkerAndRankOrderDecideThePay()
    {
        // A first Burger shift raises money from 100 to 110, records 10 in rem and sets the title
        // to Cashier.
        City();
        Run("click Burger clickTrabalharBurguer");
        Assert.Equal(110, Master.dinheiro);
        Assert.Equal(10, Master.rem);
        Assert.Equal("Cashier", Master.cargo);

        // With the firstApplyBank marker set and inteligencia at 15, the charisma check is what
        // stops the shift: carisma 0 gives a shortfall of 5, and money stays at 110.
        PlayerPrefs.SetInt("firstApplyBank", 1);
        Master.inteligencia = 15;
        Run("click Bank clickTrabalharBanco");
        Assert.Equal("you need more 5 charisma for this job!", Warning);
        Assert.Equal(110, Master.dinheiro);
        Master.carisma = 5;
        Run("click Bank clickTrabalharBanco");
        // The Bank shift pays 25 (110 to 135), and the Bank's first promotion flag stays unset.
        Assert.Equal(135, Master.dinheiro);
        Assert.False(Of<TrabalhoConfigs>("Bank").prom1);

        var office = Of<TrabalhoConfigs>("Office");
        // With all three Office promotion flags set, the shift pays 60 (135 to 195), the title
        // becomes Director and the intelligence requirement text is cleared.
        office.prom1 = office.prom2 = office.prom3 = true;
        Run("click Office clickTrabalharEscritorio");
        Assert.Equal(195, Master.dinheiro);
        Assert.Equal("Director", Master.cargo);
        Assert.Equal(string.Empty, Text("Office.txtReqINT"));

        // Inteligencia is still 15 here, so the Hospital promotion is refused with a shortfall of
        // 85 and prom2 stays false.
        Run("click Hospital clickPromocaoHospital");
        Assert.False(Of<TrabalhoConfigs>("Hospital").prom2);
        Assert.Equal("You need more 85 intelligence for this promotion", Warning);
    }

    [Fact]
    public void Workplaces_RefuseWithTheirOwnWarnings()
    {
        City();
        // The Hospital refuses a first job with the wording of its promotion message.
        Run("click Hospital clickTrabalharHospital");
        Assert.Equal("You need more 20 intelligence for this promotion", Warning);
        Run("click Construction clickTrabalharConstrucao");
        Assert.Equal("You need more 10 strenght for this job", Warning);
        // Mayor checks intelligence before charisma, so the charisma shortfall only shows once
        // inteligencia reaches 80.
        Run("click Mayor clickTrabalharMayor");
        Assert.Equal("you need more 80 intelligence to become the mayor!", Warning);
        Master.inteligencia = 80;
        Run("click Mayor clickTrabalharMayor");
        Assert.Equal("you need more 50 charisma to become the mayor!", Warning);
        Assert.False(Of<TrabalhoConfigs>("Mayor").prom1);

        Master.inteligencia = 15;
        // Energia 5 does not stop the Bank, which reports the missing charisma first. Office and
        // Burger ask for sleep with different wording, and nothing is paid, spent or saved.
        Master.energia = 5;
        Run("click Bank clickTrabalharBanco");
        Assert.Equal("you need more 5 charisma for this job!", Warning);
        Run("click Office clickTrabalharEscritorio");
        Assert.Equal("You have to sleep", Warning);
        Run("click Burger clickTrabalharBurguer");
        Assert.Equal("You need to sleep", Warning);
        Assert.Equal(100, Master.dinheiro);
        Assert.Equal(5, Master.energia);
        Assert.False(PlayerPrefs.HasKey("firstApplyOffice"));
    }

    [Fact]
    public void Promotions_ReportTheFirstShortfallInEachWorkplacesOrder()
    {
        City();
        // Setting prom1 makes each click aim at the next rank of these three workplaces.
        foreach (var job in new[] { "Hospital", "Bank", "Construction" }) Of<TrabalhoConfigs>(job).prom1 = true;
        // Construction checks strength, then intelligence: first a shortfall of 25 strength, then
        // 5 intelligence once forca is 25.
        Run("click Construction clickPromocaoConstrucao");
        Assert.Equal("You need more 25 strenght for this promotion!", Warning);
        Master.forca = 25;
        Run("click Construction clickPromocaoConstrucao");
        Assert.Equal("You need more 5 intelligence for this promotion!", Warning);
        Master.inteligencia = 30;
        // With inteligencia 30, the first click promotes to Mason and the second stops at the next
        // rank, 15 strength short of the current 25.
        Run("click Construction clickPromocaoConstrucao", "click Construction clickPromocaoConstrucao");
        Assert.Equal("Mason", Master.cargo);
        Assert.Equal("You need more 15 strenght for this promotion", Warning);

        Run("click Bank clickPromocaoBanco");
        Assert.Equal("You need more 15 charisma for this promotion!", Warning);
        Master.carisma = 15;
        // After carisma is raised to 15, one click gives Manager and the next stops on
        // intelligence.
        Run("click Bank clickPromocaoBanco", "click Bank clickPromocaoBanco");
        Assert.Equal("Manager", Master.cargo);
        Assert.Equal("You need more 20 intelligence for this promotion!", Warning);

        Run("click Hospital clickPromocaoHospital");
        Assert.Equal("You need more 10 intelligence for this promotion", Warning);
        Master.inteligencia = 60;
        // At inteligencia 60, two clicks leave the Hospital 5 charisma short; carisma 20 then
        // reaches Surgeon and shows the hiring text.
        Run("click Hospital clickPromocaoHospital", "click Hospital clickPromocaoHospital");
        Assert.Equal("You need more 5 charisma for this promotion", Warning);
        Master.carisma = 20;
        Run("click Hospital clickPromocaoHospital");
        Assert.Equal("Surgeon", Master.cargo);
        Assert.Equal("You were hired as Surgeon", Text("Master.textoPromotion"));

        // The promotion flags reached above are set again after the restart, while the Bank's
        // third flag, never reached, stays false.
        Restart();
        Assert.True(Of<TrabalhoConfigs>("Hospital").prom3);
        Assert.True(Of<TrabalhoConfigs>("Bank").prom2);
        Assert.False(Of<TrabalhoConfigs>("Bank").prom3);
    }

    [Fact]
    public void EnergyPurchases_RefuseWithoutMoneyOrForAnUnknownItem()
    {
        City();
        Master.energia = 99;
        // At energia 99, item b3 costs 5 (100 to 95) and energy stops at 100.
        Run("click Burger compra b3");
        Assert.Equal(100, Master.energia);
        Assert.Equal(95, Master.dinheiro);
        Master.dinheiro = 4;
        Master.energia = 50;
        // With only 4 money, b3 is refused and energy stays at 50.
        Run("click Burger compra b3");
        Assert.Equal("You don't have money!", Warning);
        Assert.Equal(50, Master.energia);
        Master.dinheiro = 100;
        // Item 7 is refused with its own message and no charge, while item 3 costs 12 (100 to 88)
        // and raises energy from 50 to 100.
        Run("click College Energia 7");
        Assert.Equal("You have no money for this item!", Warning);
        Assert.Equal(100, Master.dinheiro);
        Run("click College Energia 3");
        Assert.Equal(100, Master.energia);
        Assert.Equal(88, Master.dinheiro);
    }

    [Fact]
    public void Training_WithLessThanTheTenEnergyItNeedsAsksForSleep()
    {
        City();
        // Training is refused at 5 energy, below the 10 it needs, and changes neither inteligencia
        // nor money.
        Master.energia = 5;
        Run("click College skillInteligencia false");
        Assert.Equal("You need to sleep!", Warning);
        Assert.Equal(0, Master.inteligencia);
        Assert.Equal(100, Master.dinheiro);
    }

    [Fact]
    public void Restart_RestoresShiftsSavedWithoutTheCarKey()
    {
        City();
        // Three shifts of 10 each bring money from 100 to 130, and both that amount and the
        // Cashier title are present after the restart.
        Run("click Burger clickTrabalharBurguer", "click Burger clickTrabalharBurguer", "click Burger clickTrabalharBurguer");
        Restart();
        Assert.Equal(130, Master.dinheiro);
        Assert.Equal("Cashier", Text("Master.txt_cargo"));
    }

    [Fact]
    public void Furniture_CostsFiveHundredOrAThousand()
    {
        City();
        // Without the big house the furniture button cannot be clicked, and the refused click is
        // only logged.
        Run("click Master Furnishing homecharisma");
        Assert.Contains("Master.houseCharisma is not interactable", output.ToString());
        Master.dinheiro = 3900;
        // The big house and the charisma furniture together take 3000 of the 3900, leaving 900.
        Run("click Master buyBigHouse", "click Master Furnishing homecharisma");
        Assert.Equal(900, Master.dinheiro);
        Assert.True(Active("Master.objCha"));
        Assert.True(Interactable("Master.pCha"));
        // The living room is refused at 900, so it costs more than that.
        Run("click Master Furnishing homelivingroom");
        Assert.Equal("You don't have money!", Warning);
        Assert.False(Active("Master.objLr"));
        // The strength furniture and the sofa click together take 500, and bhouseLivingRoom stays
        // false.
        Run("click Master Furnishing homestrenght", "click Master Furnishing sofa");
        Assert.Equal(400, Master.dinheiro);
        Assert.True(Active("Master.objStr"));
        Assert.False(Master.bhouseLivingRoom);
    }

    [Fact]
    public void FreshSave_KeepsTheScenesOwnValues()
    {
        City();
        // A fresh save logs a KeyNotFoundException, yet the scene's own starting values are kept.
        Assert.Contains("KeyNotFoundException", output.ToString());
        Assert.True(Of<TrabalhoConfigs>("Burger").prom1);
        Assert.False(Of<TrabalhoConfigs>("Office").prom1);
        Assert.Equal(new[] { true, false, false }, Of<CharacterSelector>("SkinShop").comprouA);
        Assert.Equal(new[] { false, false, false }, Of<CarSelector>("CarShop").comprouA);
        Assert.Equal(100, Master.dinheiro);
        Assert.Equal(1, Master.dia);
        Assert.False(Master.bCar);
    }

    [Fact]
    public void Portuguese_TextsReplaceTheEnglishOnes()
    {
        // The language is set before Host.Start, so the menu labels are translated too.
        Language("pt_BR.UTF-8");
        Host.Start();
        Assert.Equal("Jogar", Text("Menu.tStart"));
        Assert.Equal("Sair", Text("Menu.tQuit"));
        City();
        Assert.Equal("Dia 1", Text("Master.txt_dia"));
        Assert.Equal("Desempregado", Text("Master.txt_cargo"));
        Assert.Equal("Ola!", Text("Master.hiTxt"));
        Assert.StartsWith("Para comecar a ganhar dinheiro", Text("Master.mainText"));
        Assert.Equal("Fazer entrevista", Text("Office.applyForJob"));
        Assert.Equal("Comprar", Text("SkinShop.buyText"));
        Assert.Equal("Equipar", Text("SkinShop.equipText"));
        Assert.Equal("Comprar", Text("CarShop.buyText"));
        Assert.Equal("Equipar", Text("CarShop.equipText"));
        Run("click Master dormir");
        Assert.Equal("Sua energia esta cheia!", Warning);
        // The first Office click hires and the second works. The job name Office Boy stays in
        // English inside the Portuguese sentence.
        Run("click Office clickTrabalharEscritorio", "click Office clickTrabalharEscritorio");
        Assert.Equal("Voce foi contratado como Office Boy", Text("Master.textoPromotion"));
        Assert.Equal("Trabalhando...", Text("Office.txtProcess"));
        Assert.Equal("Trabalhar", Text("Office.applyForJob"));
        Run("click Gym skillForca true", "click Master dormir");
        Assert.Equal("Treinando...", Text("Gym.processText"));
        Assert.Equal("Dormindo...", Text("Master.sleep_txt"));
        Master.dinheiro = 0;
        Run("click Master buyBigHouse");
        Assert.Equal("Voce esta sem dinheiro!", Warning);
    }

    [Fact]
    public void OtherLanguages_FallBackToEnglishLabels()
    {
        // Any locale other than pt_BR gives the English labels.
        Language("C.UTF-8");
        Host.Start();
        Assert.Equal("Start", Text("Menu.tStart"));
        City();
        Assert.Equal("Day 1", Text("Master.txt_dia"));
        Assert.Equal("Unemployed", Text("Master.txt_cargo"));
        Assert.Equal("Apply for job", Text("Office.applyForJob"));
        Run("click College skillInteligencia true");
        // Training with argument true leaves the College process text empty.
        Assert.Equal(string.Empty, Text("College.processText"));
    }

    [Fact]
    public void Shops_ArrowsStopAtBothEndsAndOwnedItemsCannotBeBoughtAgain()
    {
        City();
        // Two right clicks reach the last of the skins, at index 2, which disables the right
        // arrow. A third click is only logged, and the abracadabra preference holds 2.
        Run("click SkinShop onClickMais", "click SkinShop onClickMais");
        Assert.False(Interactable("SkinShop.btnRight"));
        Assert.True(Interactable("SkinShop.btnLeft"));
        Run("click SkinShop onClickMais");
        Assert.Contains("SkinShop.btnRight is not interactable", output.ToString());
        Assert.Equal(2, PlayerPrefs.GetInt("abracadabra"));
        // Back at index 0, the skin owned from the start can be equipped but not bought.
        Run("click SkinShop onClickMenos", "click SkinShop onClickMenos");
        Assert.False(Interactable("SkinShop.btnLeft"));
        Assert.True(Interactable("SkinShop.btnRight"));
        Assert.True(Interactable("SkinShop.btnEquip"));
        Assert.False(Interactable("SkinShop.btnComprar"));

        Master.dinheiro = 3000;
        // Buying the third car takes 2500 of the 3000, after which it cannot be bought again.
        Run("click CarShop onClickMais", "click CarShop onClickMais");
        Assert.False(Interactable("CarShop.btnRight"));
        Assert.True(Interactable("CarShop.btnComprar"));
        Run("click CarShop buySkin");
        Assert.False(Interactable("CarShop.btnComprar"));
        Assert.Equal(500, Master.dinheiro);
    }

    [Fact]
    public void Shops_WithNothingBoughtStopAtTheLastItemLeftShownAfterARestart()
    {
        City();
        Run("click SkinShop onClickMais", "click SkinShop onClickMais", "click CarShop onClickMais", "click CarShop onClickMais");
        Restart();
        // After a restart at the last items, one more right click is refused without an
        // IndexOutOfRangeException.
        Run("click SkinShop onClickMais", "click CarShop onClickMais");
        Assert.Contains("SkinShop.btnRight is not interactable", output.ToString());
        Assert.Contains("CarShop.btnRight is not interactable", output.ToString());
        Assert.DoesNotContain("IndexOutOfRangeException", output.ToString());
        Master.dinheiro = 1200;
        // Moving left once and buying charges 1200 for the car at index 1.
        Run("click CarShop onClickMenos", "click CarShop buySkin");
        Assert.Equal(0, Master.dinheiro);
        Assert.True(Of<CarSelector>("CarShop").comprouA[1]);
    }

    [Fact]
    public void Shops_AfterARestartChargeAndBrowseFromTheItemLeftShown()
    {
        City();
        Master.dinheiro = 650;
        Run("click SkinShop onClickMais", "click SkinShop buySkin", "click SkinShop onClickMais",
            "click CarShop onClickMais", "click CarShop onClickMenos", "click CarShop buySkin", "click CarShop onClickMais", "click CarShop onClickMais");
        Master.dinheiro = 300;
        // The balance of 300 is saved before Restart, while both shops are left at index 2.
        Master.EsSave();
        Restart();
        // Buying straight after the restart charges the full 300 for skin index 2.
        Run("click SkinShop buySkin");
        Assert.Equal(0, Master.dinheiro);
        Assert.True(Of<CharacterSelector>("SkinShop").comprouA[2]);
        // One left click from car index 2 shows Pickup, the car at index 1.
        Run("click CarShop onClickMenos");
        Assert.Equal("Pickup", Text("CarShop.namesUI"));
    }
}

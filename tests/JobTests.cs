/*
 * Nineteen scenario tests that drive the host like a player: they switch scenes, click named
 * methods, type text, press keys, set axes and the mouse, move objects and let time pass, then
 * check texts, active flags, animator parameters, fields and printed output. Several set a
 * MasterScript field directly to skip earning money or stats, and many end with Restart so the
 * assertions after it show what the save keeps. Each wait second is 60 frames of one sixtieth of a
 * second, which is how the expected distances and angles are derived.
 */
using System.Linq;
using System.Text.RegularExpressions;
using SWS;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of DESIGN.md, from the start, through the host's commands.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Job01_StartShowsTheMenuThenTheHudAndLoadsASavedGame()
    {
        // Before City the host is still in the menu scene, captioned in English because GameTest
        // set LANG.
        Assert.Equal("Start", Text("Menu.tStart"));
        Assert.Equal("Quit", Text("Menu.tQuit"));
        City();
        Assert.Equal("100", Text("Master.txt_dinheiro"));
        Assert.Equal("100", Text("Master.txt_energia"));
        Assert.Equal("Unemployed", Text("Master.txt_cargo"));
        Assert.Equal("Day 1", Text("Master.txt_dia"));
        Assert.Equal("INT: 0", Text("Master.stats_int"));
        Assert.Equal("STR: 0", Text("Master.stats_forca"));
        Assert.Equal("CHA: 0", Text("Master.stats_carisma"));
        Assert.True(Active("Master.firstTimePanel"));

        // Fields are set directly and EsSave is called, so the restart checks loading rather than
        // play: 345 dollars, day 4, and energy 45 shown as a 0.45 bar fill compared to three
        // decimals.
        Master.dinheiro = 345;
        Master.energia = 45;
        Master.dia = 4;
        Master.EsSave();
        Restart();
        Assert.Equal("345", Text("Master.txt_dinheiro"));
        Assert.Equal("Day 4", Text("Master.txt_dia"));
        Assert.Equal(0.45f, Of<Image>("Master.barEnergia").fillAmount, 3);
        // A save now exists, so the first-time panel stays hidden.
        Assert.False(Active("Master.firstTimePanel"));
    }

    [Fact]
    public void Job02_NameIsShownAndKept()
    {
        City();
        // The typed name keeps its space, so the type command takes the rest of the line as the
        // text.
        Run("type Master.input Ana Maria", "click Master getName");
        Assert.Equal("Ana Maria", Text("Master.name_txt"));
        Restart();
        Assert.Equal("Ana Maria", Text("Master.name_txt"));
    }

    [Fact]
    public void Job03_SleepRestoresEnergyAndStartsTheNextDay()
    {
        City();
        // Two burger shifts spend energy first; sleeping then refills it to 100 and moves to day
        // 2.
        Run("click Burger clickTrabalharBurguer", "click Burger clickTrabalharBurguer", "click Master dormir");
        Assert.Equal(100, Master.energia);
        Assert.Equal("Day 2", Text("Master.txt_dia"));
        Assert.Equal("Sleeping...", Text("Master.sleep_txt"));
        Assert.True(Active("Master.panelProcess"));
        Assert.Equal(true, Param("Master.anim", "clicou"));
        // The clicou flag set by sleeping is cleared again within one second.
        Run("wait 1");
        Assert.Equal(false, Param("Master.anim", "clicou"));

        // At full energy sleeping only warns, and the day stays 2.
        Run("click Master dormir");
        Assert.True(Active("Master.panelWarning"));
        Assert.Equal("Your energy is full!", Warning);
        Assert.Equal(2, Master.dia);
        // No EsSave is called, yet the restart expects day 2 and 120 dollars, the starting 100
        // plus 20 from the two shifts, so sleeping must leave them stored.
        Restart();
        Assert.Equal("Day 2", Text("Master.txt_dia"));
        Assert.Equal("120", Text("Master.txt_dinheiro"));
    }

    [Fact]
    public void Job04_SwitchBringsTheCarAndSwapsCamerasPanelsAndMap()
    {
        City();
        // Without a car neither the switch button nor the h key changes anything.
        Run("click Master checkSwitch", "key h");
        Assert.False(Active("Master.SwitchBtn"));
        Assert.False(Master.isPlayer);
        Master.dinheiro = 600;
        // Plus then minus brings the car shop back to its first car, priced 500, which the 600 set
        // here can buy.
        Run("click CarShop onClickMais", "click CarShop onClickMenos", "click CarShop buySkin", "click Master checkSwitch");
        Assert.True(Active("Master.SwitchBtn"));

        // The car appears exactly where the player stood, and the mini-map target and sky dome
        // parent move to it.
        Run("move Player 3 1 4", "key h");
        var car = Obj("Car").transform;
        Assert.True(Master.isPlayer);
        Assert.True(Active("Car"));
        Assert.False(Active("Player"));
        Assert.Equal(new Vector3(3, 1, 4), car.position);
        Assert.True(Active("CarCamera"));
        Assert.False(Active("PlayerCamera"));
        Assert.True(Active("Master.panCar"));
        Assert.False(Active("Master.panPlayer"));
        Assert.Same(car, Master.miniMap.m_Target);
        Assert.Same(car, Obj("SkyDome").transform.parent);
        Assert.Equal(true, Param("Master.animCar", "switch"));
        // The switch trigger is cleared within 0.2 seconds.
        Run("wait 0.2");
        Assert.Equal(false, Param("Master.animCar", "switch"));

        // The on-screen Switch button reverses the swap, handing the mini-map and sky dome back to
        // the player.
        Run("click Master Switch");
        Assert.False(Master.isPlayer);
        Assert.True(Active("Player"));
        Assert.True(Active("PlayerCamera"));
        Assert.False(Active("Car"));
        Assert.Same(Obj("Player").transform, Master.miniMap.m_Target);
        Assert.Same(Obj("Player").transform, Obj("SkyDome").transform.parent);
    }

    [Fact]
    public void Job05_BigHouseAndFurnitureAreBoughtAndRestored()
    {
        City();
        // The starting 100 cannot buy the house, so only a warning appears and bigHouse stays
        // false.
        Run("click Master buyBigHouse");
        Assert.True(Active("Master.panelWarning"));
        Assert.Equal("You don't have money!", Warning);
        Assert.False(Master.bigHouse);

        Master.dinheiro = 4000;
        // The house costs 2500, taking 4000 to 1500.
        Run("click Master buyBigHouse");
        Assert.Equal(1500, Master.dinheiro);
        Assert.True(Interactable("Master.houseStudy"));
        Assert.False(Interactable("Master.buyHouse"));
        Assert.True(Active("Master.triggerBigHousePainel"));
        Assert.False(Active("Master.triggerComprarCasa"));
        // The two furnishings spend the remaining 1500, show their objects and enable the INT
        // button, while the study button goes inert once bought.
        Run("click Master Furnishing homestudy", "click Master Furnishing homecomputer");
        Assert.Equal(0, Master.dinheiro);
        Assert.True(Active("Master.objInt"));
        Assert.True(Active("Master.objComp"));
        Assert.True(Interactable("Master.pInt"));
        Assert.False(Interactable("Master.houseStudy"));

        // After the restart the house, the study object and the button states come back; the
        // unbought gym stays purchasable and its strength object hidden.
        Restart();
        Assert.True(Master.bigHouse);
        Assert.True(Active("Master.triggerBigHousePainel"));
        Assert.True(Active("Master.objInt"));
        Assert.False(Active("Master.objStr"));
        Assert.False(Interactable("Master.houseStudy"));
        Assert.True(Interactable("Master.houseGym"));
        Assert.True(Interactable("Master.pInt"));
    }

    [Fact]
    public void Job06_WorkHiresThenPaysAndKeepsTheRank()
    {
        City();
        Assert.Equal("Apply for job", Text("Office.applyForJob"));
        Assert.False(Active("Office.ButtonPromocao"));
        // The first click only hires, so money stays 100 and the caption turns to Work.
        Run("click Office clickTrabalharEscritorio");
        Assert.True(Active("Master.panelPromotion"));
        Assert.Equal("you were hired as Office Boy", Text("Master.textoPromotion"));
        Assert.Equal("Office Boy", Text("Master.txt_cargo"));
        Assert.Equal(100, Master.dinheiro);
        Assert.Equal("Work", Text("Office.applyForJob"));
        Assert.Equal("(Office Boy $20/hour)", Text("Office.actualJob"));
        Assert.True(Active("Office.ButtonPromocao"));

        // An Office Boy shift pays 20 and costs 10 energy.
        Run("click Office clickTrabalharEscritorio");
        Assert.Equal(120, Master.dinheiro);
        Assert.Equal(90, Master.energia);
        Assert.Equal("Working...", Text("Office.txtProcess"));
        Assert.Equal(true, Param("Office.anim", "clicou"));

        // The hire survives the restart, while the hospital still offers an application, so each
        // workplace keeps its own rank.
        Restart();
        Assert.True(Of<TrabalhoConfigs>("Office").prom1);
        Assert.Equal("Work", Text("Office.applyForJob"));
        Assert.Equal("Apply for job", Text("Hospital.applyForJob"));
        Assert.Equal("Min INT: 10", Text("Office.txtReqINT"));
    }

    [Fact]
    public void Job07_PromotionsAskForTheirMinimums()
    {
        City();
        // With INT 0 the first promotion reports 10 missing, so it needs 10 INT; 30 is then enough
        // for Clerk.
        Run("click Office clickTrabalharEscritorio", "click Office clickPromocaoEscritorio");
        Assert.Equal("You need more 10 intelligence for this promotion", Warning);
        Master.inteligencia = 30;
        Run("click Office clickPromocaoEscritorio");
        Assert.Equal("You were hired as Clerk!", Text("Master.textoPromotion"));
        Assert.Equal("Clerk", Master.cargo);
        Run("click Office clickPromocaoEscritorio");
        Assert.Equal("You need more 10 charisma for this promotion", Warning);
        // Charisma 10 clears the next requirement, which ends at Director with prom3 set and the
        // promotion button hidden.
        Master.carisma = 10;
        Run("click Office clickPromocaoEscritorio");
        Assert.Equal("Director", Master.cargo);
        Assert.True(Of<TrabalhoConfigs>("Office").prom3);
        Assert.False(Active("Office.ButtonPromocao"));
        Restart();
        Assert.True(Of<TrabalhoConfigs>("Office").prom3);

        // After the restart a Director shift pays 60, taking 100 to 160, and the warning then
        // expected asks for 70 more intelligence.
        Run("click Office clickTrabalharEscritorio");
        Assert.Equal(160, Master.dinheiro);
        Assert.Equal("You need more 70 intelligence for this promotion", Warning);
    }

    [Fact]
    public void Job08_EnergyIsBoughtWithItsCaps()
    {
        City();
        // Item b1 costs 25 and would lift 92 past 100, but energy stops at 100.
        Master.energia = 92;
        Run("click Burger compra b1");
        Assert.Equal(100, Master.energia);
        Assert.Equal(75, Master.dinheiro);
        // College item 6 costs 50 and lifts 80 to 165, so it is not held to 100.
        Master.energia = 80;
        Run("click College Energia 6");
        Assert.Equal(165, Master.energia);
        Assert.Equal(25, Master.dinheiro);
        // At 165 another purchase is refused with a warning and nothing is charged.
        Run("click College Energia 1");
        Assert.Equal("You're full of energy!", Warning);
        Assert.Equal(25, Master.dinheiro);
    }

    [Fact]
    public void Job09_TrainingRaisesTheSkills()
    {
        City();
        // Study adds 1 INT; the gym and music school sessions below add 5 each.
        Run("click College skillInteligencia true");
        Assert.Equal(1, Master.inteligencia);
        Assert.Equal("INT: 1", Text("College.skillText"));
        Assert.Equal("Studying...", Text("College.processText"));
        Run("click Gym skillForca false", "click MusicSchool skillCarisma false");
        Assert.Equal(5, Master.forca);
        Assert.Equal(5, Master.carisma);
        Assert.Equal("Playing...", Text("MusicSchool.processText"));
        // The three sessions spend 65 of the 100 dollars and 30 energy, 10 each.
        Assert.Equal(35, Master.dinheiro);
        Assert.Equal(70, Master.energia);
        // A second gym session costs 30, taking 35 to 5 and STR to 10; the third finds too little
        // money and changes nothing.
        Run("click Gym skillForca false", "click Gym skillForca false");
        Assert.Equal("You don't have money!", Warning);
        Assert.Equal(5, Master.dinheiro);

        // At 0 energy training asks for sleep instead.
        Master.energia = 0;
        Run("click College skillInteligencia true");
        Assert.Equal("You need to sleep!", Warning);
        Run("click Master dormir");
        // Money is set to 999 after sleeping, and EsLoad brings back 5 and STR 10, which shows
        // sleeping stored those values.
        Master.dinheiro = 999;
        Run("click College EsLoad");
        Assert.Equal(5, Master.dinheiro);
        Assert.Equal(10, Master.forca);
    }

    [Fact]
    public void Job10_SkinShopBuysEquipsAndRestores()
    {
        City();
        // The first skin is free and already selected, so the left arrow is inert.
        Assert.Equal("$0", Text("SkinShop.precosUI"));
        Assert.False(Interactable("SkinShop.btnLeft"));
        Run("click SkinShop onClickMais");
        Assert.Equal("Sport", Text("SkinShop.namesUI"));
        Assert.Equal("$150", Text("SkinShop.precosUI"));
        Assert.True(Active("SkinShop.characterMesh1"));
        Assert.False(Interactable("SkinShop.btnComprar"));
        Assert.False(Interactable("SkinShop.btnEquip"));
        // The host refuses a click on an inert button and prints that it is not interactable, so
        // nothing is bought.
        Run("click SkinShop buySkin");
        Assert.Contains("SkinShop.btnComprar is not interactable", output.ToString());
        Assert.False(Of<CharacterSelector>("SkinShop").comprouA[1]);
        Master.dinheiro = 200;
        // Plus then minus lands on Sport again; with 200 it costs 150, leaving 50.
        Run("click SkinShop onClickMais", "click SkinShop onClickMenos", "click SkinShop buySkin");
        Assert.Equal(50, Master.dinheiro);
        Assert.True(Interactable("SkinShop.btnEquip"));
        Assert.False(Interactable("SkinShop.btnComprar"));
        Run("click SkinShop equipSkin");

        // After the restart the player wears the Sport material, and the shop shows the bought
        // skin with its buttons captioned.
        Restart();
        Assert.Equal("Sport", Of<Renderer>("Player").material.name);
        Assert.Equal(50, Master.dinheiro);
        Assert.True(Active("SkinShop.characterMesh1"));
        Assert.False(Active("SkinShop.characterMesh0"));
        Assert.True(Of<CharacterSelector>("SkinShop").comprouA[1]);
        Assert.Equal("Buy", Text("SkinShop.buyText"));
        Assert.Equal("Equip", Text("SkinShop.equipText"));
    }

    [Fact]
    public void Job11_CarShopBuysACarAndEquipsIt()
    {
        City();
        // The first car costs 500, more than the starting 100, so buying is disabled.
        Assert.Equal("$500", Text("CarShop.precosUI"));
        Assert.Equal("Buy", Text("CarShop.buyText"));
        Assert.Equal("Equip", Text("CarShop.equipText"));
        Assert.False(Interactable("CarShop.btnComprar"));
        Run("click CarShop onClickMais");
        Assert.Equal("Pickup", Text("CarShop.namesUI"));
        Assert.Equal("$1200", Text("CarShop.precosUI"));
        Assert.True(Active("CarShop.characterMesh1"));
        Assert.False(Interactable("CarShop.btnComprar"));
        // The 1200 Pickup is out of reach with 100: money and bCar stay unchanged.
        Run("click CarShop buySkin");
        Assert.Equal(100, Master.dinheiro);
        Assert.False(Master.bCar);
        Master.dinheiro = 1300;
        // With 1300, plus then minus selects the Pickup again; buying costs 1200 and equipping
        // sets bCar.
        Run("click CarShop onClickMais", "click CarShop onClickMenos", "click CarShop buySkin", "click CarShop equipSkin");
        Assert.Equal(100, Master.dinheiro);
        Assert.True(Master.bCar);
        Assert.True(Interactable("CarShop.btnEquip"));

        Restart();
        Assert.True(Master.bCar);
        Assert.Equal(100, Master.dinheiro);
        Assert.True(Active("Master.SwitchBtn"));
        Assert.True(Active("CarShop.characterMesh1"));
        // Of the three cars only the second is recorded as bought.
        Assert.Equal(new[] { false, true, false }, Of<CarSelector>("CarShop").comprouA);
    }

    [Fact]
    public void Job12_WalkingMovesJumpsAttacksAndTurnsToTheMouse()
    {
        City();
        // A z near 5 after 60 frames means about 5 units per second forward, while Speed_f reads
        // 2.5.
        Run("axis Vertical 1", "wait 1");
        Assert.InRange(Obj("Player").transform.position.z, 5f, 5.1f);
        Assert.Equal(2.5f, Param("Player", "Speed_f"));
        Run("key space");
        Assert.Equal(true, Param("Player", "Jump_b"));
        // Releasing the axis and pressing space again clears both speed and jump.
        Run("axis Vertical 0", "key space");
        Assert.Equal(0f, Param("Player", "Speed_f"));
        Assert.Equal(false, Param("Player", "Jump_b"));
        // 400,300 is the centre of the stub's 800 by 600 screen; the click sets both weapon
        // parameters to 12, and a second later the weapon type is 0 again.
        Run("mouse 400 300 down");
        Assert.Equal(12, Param("Player", "WeaponType_int"));
        Assert.Equal(12, Param("Player", "MeeleType_int"));
        Run("mouse 750 300", "wait 1");
        Assert.Equal(0, Param("Player", "WeaponType_int"));
        // A mouse on the right half turns the player to a yaw between 60 and 100 degrees.
        Assert.InRange(Obj("Player").transform.eulerAngles.y, 60f, 100f);
    }

    [Fact]
    public void Job13_TheJoystickDrivesTheCar()
    {
        City();
        // bCar is set directly so key h switches to the car without buying one.
        Master.bCar = true;
        Run("key h", "axis Vertical 1", "wait 1");
        var car = Obj("Car").transform;
        // Full throttle covers 20 to 20.5 units in a second; full steer then adds about 30 degrees
        // of yaw.
        Assert.InRange(car.position.z, 20f, 20.5f);
        Run("axis Horizontal 1", "wait 1");
        Assert.InRange(car.eulerAngles.y, 29f, 32f);
    }

    [Fact]
    public void Job14_PedestriansWalkStopForThePlayerAndDieUnderTheCar()
    {
        City();
        var walker = Obj("Pedestrian").transform;
        // The walker moves about 2 units along +x per second with its speed parameter at 0.26.
        float x0 = walker.position.x;
        Run("wait 1");
        Assert.InRange(walker.position.x - x0, 1.9f, 2.1f);
        Assert.Equal(0.26f, Param("Pedestrian", "Speed_f"));

        float x = walker.position.x;
        // A player placed 2 units ahead in x at z 10 stops it exactly where it was and zeroes its
        // speed parameter.
        Run(Inv($"move Player {x + 2} 1 10"), "wait 1");
        Assert.Equal(x, walker.position.x, 3);
        Assert.Equal(0f, Param("Pedestrian", "Speed_f"));

        Master.bCar = true;
        // Moving the car onto the walker's x at z 10 destroys it at once and prints the collision
        // message.
        Run("key h", Inv($"move Car {x} 1 10"));
        Assert.Null(Obj("Pedestrian"));
        Assert.Contains("Bateu e esta no carro", output.ToString());
    }

    [Fact]
    public void Job15_TrafficStopsForThePlayerAndTheEnemyChases()
    {
        City();
        var traffic = Obj("Traffic").transform;
        Run("wait 1");
        // Traffic starts at x 10 and drives about 2 units towards -x in a second.
        float x = traffic.position.x;
        Assert.InRange(10 - x, 1.9f, 2.1f);
        // A player 2 units further on at z -10 stops it, with splineMove speed at 0; the car
        // placed on it prints the collision message.
        Run(Inv($"move Player {x - 2} 1 -10"), "wait 1");
        Assert.Equal(x, traffic.position.x, 3);
        Assert.Equal(0f, Of<splineMove>("Traffic").speed);
        Master.bCar = true;
        Run("key h", Inv($"move Car {x} 1 -10"));
        Assert.Contains("Bateu e esta no carro", output.ToString());

        var enemy = Obj("Enemy").transform;
        var player = Obj("Player").transform;
        // The enemy closes about 3 units on the player in a second, heading for the player's
        // current position.
        float before = (enemy.position - player.position).magnitude;
        Run("wait 1");
        Assert.InRange(before - (enemy.position - player.position).magnitude, 2.9f, 3.1f);
        Assert.Equal(player.position, Of<NavMeshAgent>("Enemy").destination);
    }

    [Fact]
    public void Job16_CamerasFollowTheirTargets()
    {
        City();
        // After two seconds the player camera sits at the player plus (0, 9, -8).
        Run("move Player 10 1 0", "wait 2");
        Near(new Vector3(10, 10, -8), Obj("PlayerCamera").transform.position);
        var map = Obj("MiniMapCamera").transform;
        // The mini-map camera is 50 above the player and pitched 90 degrees, looking straight
        // down.
        Assert.Equal(new Vector3(10, 50, 0), map.position);
        Assert.Equal(90f, map.eulerAngles.x, 0);

        Master.bCar = true;
        Run("key h", "axis Horizontal 1", "axis Vertical 1", "wait 1");
        var car = Obj("Car").transform;
        var camera = Obj("CarCamera").transform;
        // The car camera sits at the car's local point (0, 3, -7) and faces the car.
        Assert.Equal(car.TransformPoint(new Vector3(0, 3, -7)), camera.position);
        Near((car.position - camera.position).normalized, camera.TransformDirection(Vector3.forward));

        // In the menu camera 0 shows first; MostraModelo 1 moves both the active object and the
        // enabled audio listener to camera 1.
        Run("click Home changeScene menu");
        Assert.True(Active("MenuCameras.camera0"));
        Assert.True(Active("MenuCameras.onScreen"));
        Run("click MenuCameras MostraModelo 1");
        Assert.False(Active("MenuCameras.camera0"));
        Assert.True(Active("MenuCameras.camera1"));
        Assert.False(Of<AudioListener>("MenuCameras.camera0").enabled);
        Assert.True(Of<AudioListener>("MenuCameras.camera1").enabled);
    }

    [Fact]
    public void Job17_ShowroomShowsOneRandomModelAndPicksAgainEveryTenSeconds()
    {
        // No City call: the showroom runs in the menu scene that GameTest started.
        var showroom = Of<RandomCar>("Showroom");
        Assert.Single(showroom.modelo, m => m.activeSelf);
        Assert.True(showroom.modelo[(int)Field(showroom, "randomId")].activeSelf);
        // Private fields are read by reflection: trocaCarro passes 9 after nine seconds and drops
        // below 1 at ten, when randomId again names the single shown model.
        Run("wait 9");
        Assert.True((float)Field(showroom, "trocaCarro") > 9f);
        Run("wait 1");
        Assert.True((float)Field(showroom, "trocaCarro") < 1f);
        Assert.Single(showroom.modelo, m => m.activeSelf);
        Assert.True(showroom.modelo[(int)Field(showroom, "randomId")].activeSelf);
    }

    [Fact]
    public void Job18_ScenesChangeAndTheResetZoneReloadsTheCity()
    {
        City();
        Run("click Home changeScene menu");
        // Leaving the city removes Master, and the menu objects are back.
        Assert.NotNull(Obj("Menu"));
        Assert.Null(Obj("Master"));
        City();
        var player = Obj("Player");
        // Dropping the player to y -60 and running show brings a new player object at (0, 1, 0),
        // so the city was reloaded.
        Run("move Player 0 -60 0", "show");
        Assert.NotSame(player, Obj("Player"));
        Assert.Equal(new Vector3(0, 1, 0), Obj("Player").transform.position);
    }

    [Fact]
    public void Job19_BannersAreShownAndTheFullScreenAdCounterWraps()
    {
        // A top banner is loaded already in the menu; the city shows a bottom banner that is
        // loaded exactly once.
        Assert.Contains("Ad: banner ca-app-pub-0000000000000000/0000000000 loaded at Top", output.ToString());
        City();
        Assert.Contains("Ad: banner ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX shown at Bottom", output.ToString());
        Assert.Single(Regex.Matches(output.ToString(), "loaded at Bottom"));
        // Four full-screen requests bring limAds to 4; the fifth wraps it to 0.
        Run(Enumerable.Repeat("click Master adTelaInteira", 4).ToArray());
        Assert.Equal(4, Master.limAds);
        Run("click Master adTelaInteira");
        Assert.Equal(0, Master.limAds);
    }
}

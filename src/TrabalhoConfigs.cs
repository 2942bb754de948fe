/*
 * Runs one job for the player on a Unity object. The job has three ranks, each with a title, a pay
 * per work click and stat minimums, and the flags prom1 to prom3 record which ranks are held.
 * Start reloads those flags from Easy Save. Update redraws this job's labels and the shared money,
 * title and energy texts on Master every frame. The public click methods read and change the
 * player's stats on Master: a work click costs 10 energy and adds the current rank's pay, a
 * promotion click moves up one rank once the minimums are met, and compra trades money for energy.
 * Hiring is recorded twice, as prom1 in Easy Save and as a PlayerPrefs marker named by
 * keyfirstApply, and the rank-one work branches test the marker rather than prom1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds one job's settings and rank flags. Money, energy, stats and the current title live on the
/// shared Master, so every handler here works through that object.
/// </summary>
public class TrabalhoConfigs : MonoBehaviour
{

    /// <summary>
    /// Titles for ranks one to three. They are shown in actualJob and copied into Master.cargo on
    /// promotion and on most work clicks. cargo1 is also what Update shows before the player is
    /// hired.
    /// </summary>
    [Header("Cargos")]
    public string cargo1;
    public string cargo2;
    public string cargo3;

    /// <summary>
    /// Rank flags. This class only ever sets them from false to true: prom1 on hiring, prom2 and
    /// prom3 through the promotion handlers. The highest true flag picks the pay tier and the
    /// labels. Start replaces the Inspector values with the loaded ones.
    /// </summary>
    [Header("Promoções")]
    public bool prom1;
    public bool prom2;
    public bool prom3;

    /// <summary>
    /// minInt1 gates hiring and rank-one work in the office, hospital, bank and mayor handlers.
    /// minInt2 and minInt3 gate promotions. Update shows the next rank's value and writes nothing
    /// for a value of 0.
    /// </summary>
    [Header("Mínimo INT")]
    public int minInt1;
    public int minInt2;
    public int minInt3;

    /// <summary>
    /// minCha1 gates the bank and mayor jobs, and minCha2 gates the bank's rank-two promotion.
    /// minCha3 gates rank three in the office, hospital and bank promotions. The construction
    /// promotions ignore charisma.
    /// </summary>
    [Header("Mínimo CHA")]
    public int minCha1;
    public int minCha2;
    public int minCha3;

    /// <summary>
    /// Read only by the construction handlers and by Update's requirement labels: minStr1 for
    /// hiring and rank-one work, minStr2 and minStr3 for promotions. The burger job uses fixed
    /// numbers instead.
    /// </summary>
    [Header("Mínimo STR")]
    public int minStr1;
    public int minStr2;
    public int minStr3;

    /// <summary>
    /// Money added to Master.dinheiro on each work click at that rank, shown as "$N/hour" in
    /// actualJob. Example: with rem2 = 40 and 100 money, one rank-two click leaves 140.
    /// </summary>
    [Header("Salarios")]
    public int rem1;
    public int rem2;
    public int rem3;

    /// <summary>
    /// Serves two roles. It is the PlayerPrefs key whose presence means this job has already hired
    /// the player, and it is the suffix on the three Easy Save rank keys. Two job objects given the
    /// same value would share both the marker and the saved ranks.
    /// </summary>
    [Header("Outros")]
    public string keyfirstApply;

    /// <summary>
    /// Shared holder of the player's stats (dinheiro, energia, inteligencia, carisma, forca, dia,
    /// cargo), their text fields, and the warning and promotion panels that the handlers write to.
    /// </summary>
    public MasterScript Master;
    /// <summary>
    /// Main button label. Update switches it between an apply text before hiring and a work text
    /// afterwards.
    /// </summary>
    public Text applyForJob;
    /// <summary>
    /// Current title and pay, rebuilt every frame from the highest rank flag.
    /// </summary>
    public Text actualJob;

    /// <summary>
    /// Requirement labels for the next rank. Update fills them and empties them once rank three is
    /// held.
    /// </summary>
    public Text txtReqINT;
    public Text txtReqSTR;
    public Text txtReqCHA;

    /// <summary>
    /// Status text set to a working message on each paid click. Nothing in this class clears it.
    /// </summary>
    public Text txtProcess;

    /// <summary>
    /// Promotion button. Update keeps it shown at ranks one and two and hidden before hiring and at
    /// rank three. The rank-three promotion branches also hide it at once.
    /// </summary>
    public GameObject ButtonPromocao;

    /// <summary>
    /// Its "clicou" bool is set on each paid click and cleared one second later by
    /// desativarAnimacao.
    /// </summary>
    public Animator anim;
    /// <summary>
    /// Tinted on each paid click with the job's colour at alpha 100 of 255. The coroutine does not
    /// restore the colour.
    /// </summary>
    public Image img;

    // Start is called before the first frame update
    void Start()
    {
        // Keys are "esprom1", "esprom2" and "esprom3" followed by keyfirstApply, matching what
        // EsSave writes. If keyfirstApply is renamed, previously saved ranks no longer load.
        prom1 = ES2.Load<bool>("esprom1"+keyfirstApply);
        prom2 = ES2.Load<bool>("esprom2" + keyfirstApply);
        prom3 = ES2.Load<bool>("esprom3" + keyfirstApply);
    }

    // Update is called once per frame
    void Update()
    {
        // The branches test the highest flag first, so once prom3 is set the lower flags no longer
        // matter. Each branch shows the current title and pay together with the minimums of the
        // next rank up.
        if (prom3)
        {
            //texto req
            actualJob.text = "(" + cargo3 + " $" + rem3 + "/hour)";
            // Rank three has no next rank, so the requirement labels are emptied.
            txtReqINT.text = string.Empty;
            txtReqSTR.text = string.Empty;
            txtReqCHA.text = string.Empty;
        }
        else if(prom2)
        {
            //texto na req
            actualJob.text = "(" + cargo2 + " $" + rem2 + "/hour)";

            // A minimum of 0 counts as no requirement. The label is then not written at all and
            // keeps its earlier text, for example from the Inspector or a previous frame.
            if (minInt3 != 0)
            {
                txtReqINT.text = "Min INT: " + minInt3;
            }
            if (minStr3 != 0)
            {
                txtReqSTR.text = "Min STR: " + minStr3;
            }
            if (minCha3 != 0)
            {
                txtReqCHA.text = "Min CHA: " + minCha3;
            }

        }
        else if (prom1)
        {
            //texto na req
            actualJob.text = "(" + cargo1 + " $" + rem1 + "/hour)";

            // At rank one the title and pay stay cargo1 and rem1, the same as before hiring. The
            // labels move on to rank two's minimums, the target of the next promotion.
            if (minInt2 != 0)
            {
                txtReqINT.text = "Min INT: " + minInt2;
            }
            if (minStr2 != 0)
            {
                txtReqSTR.text = "Min STR: " + minStr2;
            }
            if (minCha2 != 0)
            {
                txtReqCHA.text = "Min CHA: " + minCha2;
            }

        }
        else
        {
            //texto na req
            actualJob.text = "(" + cargo1 + " $" + rem1 + "/hour)";

            // Not hired yet: the next step is hiring, so the labels show the rank-one minimums.
            if (minInt1 != 0)
            {
                txtReqINT.text = "Min INT: " + minInt1;
            }
            if (minStr1 != 0)
            {
                txtReqSTR.text = "Min STR: " + minStr1;
            }
            if (minCha1 != 0)
            {
                txtReqCHA.text = "Min CHA: " + minCha1;
            }
        }
        // These shared Master labels are refreshed here every frame, so any change a handler makes
        // to dinheiro, cargo or energia appears on the next frame.
        Master.txt_dinheiro.text = Master.dinheiro.ToString();
        Master.txt_cargo.text = Master.cargo;
        Master.txt_energia.text = Master.energia.ToString();

        // The button reads as an application until prom1 or prom2 is set. System languages other
        // than English and Portuguese get the English text.
        if (!prom1 && !prom2)
        {
            if (Application.systemLanguage == SystemLanguage.English)
            {
                applyForJob.text = "Apply for job";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                applyForJob.text = "Fazer entrevista";
            }
            else
            {
                applyForJob.text = "Apply for job";
            }

            // Nothing can be promoted before hiring.
            ButtonPromocao.SetActive(false);
        }
        else
        {
            if (Application.systemLanguage == SystemLanguage.English)
            {
                applyForJob.text = "Work";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                applyForJob.text = "Trabalhar";
            }
            else
            {
                applyForJob.text = "Work";
            }
            ButtonPromocao.SetActive(true);
        }

        // Runs after the block above so that rank three overrides the activation made there.
        if (prom3)
        {
            ButtonPromocao.SetActive(false);
        }

    }

    /// <summary>
    /// Work click for the office job. The branches are tried in order: rank three, rank two, then
    /// hiring or rank-one work, then the intelligence and energy warnings. A player at any rank
    /// with less than 10 energy fails the first three branches, so the message depends on
    /// inteligencia against minInt1 before the sleep message can be reached.
    /// </summary>
    public void clickTrabalharEscritorio()
    {
        // Needs at least 10 energy before subtracting 10, so energia cannot drop below zero on
        // this path if it started at zero or more.
        if (prom3 && Master.energia >= 10)
        {
            // Compares against a literal 100 rather than a minimum field. The gap shown is 100
            // minus inteligencia, so 73 shows 27.
            if(Master.inteligencia < 100)
            {
                Master.panelWarning.SetActive(true);
                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (100 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (100 - Master.inteligencia).ToString() + " de inteligencia para essa promocao";
                }
                else
                {
                    Master.textoAviso.text = "You need more " + (100 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
            }
            // On the rank-two and rank-three paths the title is rewritten on every click, so
            // Master.cargo follows the job worked last.
            Master.cargo = cargo3;
            Master.dinheiro = Master.dinheiro + rem3;
            Master.energia = Master.energia - 10;
            // Starts the click animation; the coroutine started below turns it off again.
            anim.SetBool("clicou", true);
            img.color = new Color32(49, 169, 222, 100);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }
            else
            {
                txtProcess.text = "Working...";
            }

            // The coroutine only touches the animator, so starting it before EsSave does not
            // change what gets saved.
            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (prom2 && Master.energia >= 10)
        {
            // Rank two is paid rem2 at the same 10-energy cost.
            Master.cargo = cargo2;
            Master.dinheiro = Master.dinheiro + rem2;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            img.color = new Color32(49, 169, 222, 100);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }
            else
            {
                txtProcess.text = "Working...";
            }

            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (Master.energia >= 10 && Master.inteligencia >= minInt1)
        {
            // This branch serves both the unhired player and rank one, and the PlayerPrefs marker
            // tells them apart. The first qualifying click only hires: it sets prom1 and the title
            // but adds no pay and takes no energy.
            if (!PlayerPrefs.HasKey(keyfirstApply))
            {
                Master.panelPromotion.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "you were hired as " + cargo1;
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo1;
                }
                else
                {
                    Master.textoPromotion.text = "you were hired as "+cargo1;
                }
                prom1 = true;
                Master.cargo = cargo1;
                
                // Only the key's existence is tested by HasKey, so the stored value of 1 is never
                // read.
                PlayerPrefs.SetInt(keyfirstApply, 1);
                EsSave();
            }
            else
            {
                // Rank-one work is paid rem1. Master.cargo is not set on this path, so it keeps
                // the value left by the hire or by another job.
                anim.SetBool("clicou", true);
                img.color = new Color32(49, 169, 222, 100);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    txtProcess.text = "Working...";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    txtProcess.text = "Trabalhando...";
                }
                else
                {
                    txtProcess.text = "Working...";
                }

                StartCoroutine(desativarAnimacao());
                Master.dinheiro = Master.dinheiro + rem1;
                Master.energia = Master.energia - 10;
                EsSave();
            }
        }
        else if (Master.inteligencia < minInt1)
        {
            // Reached when the hiring condition failed, so either energy is under 10 or
            // intelligence is short, and intelligence is reported first. Example: minInt1 30 and
            // inteligencia 18 shows a gap of 12.
            Master.panelWarning.SetActive(true);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "You need more " + (minInt1 - Master.inteligencia).ToString() + " intelligence for this promotion";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce precisa de + " + (minInt1- Master.inteligencia).ToString() + " de inteligencia para essa promocao";
            }
            else
            {
                Master.textoAviso.text = "You need more " + (minInt1 - Master.inteligencia).ToString() + " intelligence for this promotion";
            }
        }
        else
        {
            // Remaining case: intelligence meets minInt1 but energy is under 10.
            Master.panelWarning.SetActive(true);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "You have to sleep";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce precisa dormir!";
            }
            else
            {
                Master.textoAviso.text = "You have to sleep";
            }

            // No saved value changed in this branch, so the save rewrites the same data.
            EsSave();
        }
    }

    /// <summary>
    /// Promotion click for the office job. It moves at most one step per click, from rank two to
    /// three or from rank one to two. A promotion costs no energy or money and pays nothing. With
    /// no rank, or with rank three already held, neither branch runs and nothing is saved.
    /// </summary>
    public void clickPromocaoEscritorio()
    {
        // Rank three needs minInt3 and then minCha3. The first shortfall found is reported and the
        // check stops there.
        if(!prom3 && prom2)
        {
            if(Master.inteligencia < minInt3)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    // Example: minInt3 80 and inteligencia 65 shows a gap of 15.
                    Master.textoAviso.text = "You need more " + (minInt3 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minInt3 - Master.inteligencia).ToString() + " de inteligencia para essa promocao";
                }
                else
                {
                    Master.textoAviso.text = "You need more " + (minInt3 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }

            }
            else if(Master.carisma < minCha3)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minCha3 - Master.carisma).ToString() + " charisma for this promotion";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minCha3 - Master.carisma).ToString() + " de carisma para essa promocao";
                }
                else
                {
                    Master.textoAviso.text = "You need more " + (minCha3 - Master.carisma).ToString() + " charisma for this promotion";
                }
            }
            else
            {
                // Promotion sets the title and the flag only. Pay changes on the next work click,
                // which now takes the rank-three branch.
                Master.cargo = cargo3;
                prom3 = true;
                Master.panelPromotion.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "You were hired as " + cargo3;
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo3;
                }
                else
                {
                    Master.textoPromotion.text = "You were hired as " + cargo3;
                }
                    // Hidden at once; Update would also hide it on the next frame because prom3 is
                    // now set.
                    ButtonPromocao.SetActive(false);
            }
            // Saves whether or not the promotion went through.
            EsSave();
        }
        else if(!prom2 && prom1)
        {
            // Rank two here needs only minInt2; no charisma or strength minimum is checked.
            if(Master.inteligencia < minInt2)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minInt2 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minInt2 - Master.inteligencia).ToString() + " de inteligencia para essa promocao";
                }
                else
                {
                    Master.textoAviso.text = "You need more " + (minInt2 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
            }
            else if(Master.inteligencia >= minInt2)
            {
                // This test is always true at this point, because the branch above took every case
                // below minInt2.
                Master.cargo = cargo2;
                prom2 = true;
                Master.panelPromotion.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "You were hired as " + cargo2+"!";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo2 + "!";
                }
                else
                {
                    Master.textoPromotion.text = "You were hired as " + cargo2+"!";
                }
            }

            // Saves after a refusal as well as after a promotion.
            EsSave();
        }
    }

    /// <summary>
    /// Work click for the hospital job, with the same branch order, costs, pay, hiring step, tint
    /// and messages as clickTrabalharEscritorio. A change to one handler is not carried over to the
    /// other.
    /// </summary>
    public void clickTrabalharHospital()
    {
        // Rank three is paid rem3, with the same fixed 100-intelligence message as the office job.
        if (prom3 && Master.energia >= 10)
        {
            if (Master.inteligencia < 100)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (100 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (100 - Master.inteligencia).ToString() + " de inteligencia para essa promocao";
                }
                else
                {
                    Master.textoAviso.text = "You need more " + (100 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
            }
            // Title and pay for rank three. These run after the check above whatever its outcome.
            Master.cargo = cargo3;
            Master.dinheiro = Master.dinheiro + rem3;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            img.color = new Color32(49, 169, 222, 100);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }
            else
            {
                txtProcess.text = "Working...";
            }

            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (prom2 && Master.energia >= 10)
        {
            // Rank two is paid rem2 at the same 10-energy cost.
            Master.cargo = cargo2;
            Master.dinheiro = Master.dinheiro + rem2;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            img.color = new Color32(49, 169, 222, 100);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }
            else
            {
                txtProcess.text = "Working...";
            }

            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (Master.energia >= 10 && Master.inteligencia >= minInt1)
        {
            // The hiring click sets prom1, the title and the marker, with no pay and no energy
            // cost.
            if (!PlayerPrefs.HasKey(keyfirstApply))
            {
                Master.panelPromotion.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "you were hired as " + cargo1;
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo1;
                }
                else
                {
                    Master.textoPromotion.text = "you were hired as " + cargo1;
                }
                prom1 = true;
                Master.cargo = cargo1;

                // Writing the marker sends the next qualifying click to the paid rank-one path
                // below.
                PlayerPrefs.SetInt(keyfirstApply, 1);
                EsSave();
            }
            else
            {
                // Rank-one work: Master.cargo is not touched here.
                anim.SetBool("clicou", true);
                img.color = new Color32(49, 169, 222, 100);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    txtProcess.text = "Working...";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    txtProcess.text = "Trabalhando...";
                }
                else
                {
                    txtProcess.text = "Working...";
                }

                StartCoroutine(desativarAnimacao());
                // Pay and energy change before EsSave runs, so the save stores the updated values.
                Master.dinheiro = Master.dinheiro + rem1;
                Master.energia = Master.energia - 10;
                EsSave();
            }
        }
        else if (Master.inteligencia < minInt1)
        {
            // Intelligence shortfall against minInt1, reported even when energy is also low.
            Master.panelWarning.SetActive(true);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "You need more " + (minInt1 - Master.inteligencia).ToString() + " intelligence for this promotion";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce precisa de + " + (minInt1 - Master.inteligencia).ToString() + " de inteligencia para essa promocao";
            }
            else
            {
                Master.textoAviso.text = "You need more " + (minInt1 - Master.inteligencia).ToString() + " intelligence for this promotion";
            }
        }
        else
        {
            // Energy under 10 with enough intelligence.
            Master.panelWarning.SetActive(true);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "You have to sleep";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce precisa dormir!";
            }
            else
            {
                Master.textoAviso.text = "You have to sleep";
            }

            EsSave();
        }
    }

    /// <summary>
    /// Promotion click for the hospital job, with the same rules as clickPromocaoEscritorio:
    /// intelligence and then charisma for rank three, intelligence alone for rank two.
    /// </summary>
    public void clickPromocaoHospital()
    {
        if (!prom3 && prom2)
        {
            // Rank three: the intelligence gap is reported first, then the charisma gap.
            if (Master.inteligencia < minInt3)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minInt3 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minInt3 - Master.inteligencia).ToString() + " de inteligencia para essa promocao";
                }
                else
                {
                    Master.textoAviso.text = "You need more " + (minInt3 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }

            }
            else if (Master.carisma < minCha3)
            {
                // Charisma example: minCha3 50 and carisma 42 shows a gap of 8.
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minCha3 - Master.carisma).ToString() + " charisma for this promotion";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minCha3 - Master.carisma).ToString() + " de carisma para essa promocao";
                }
                else
                {
                    Master.textoAviso.text = "You need more " + (minCha3 - Master.carisma).ToString() + " charisma for this promotion";
                }
            }
            else
            {
                Master.cargo = cargo3;
                // The flag takes effect at once: Update hides the promotion button and clears the
                // requirement labels from the next frame on.
                prom3 = true;
                Master.panelPromotion.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "You were hired as " + cargo3;
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo3;
                }
                else
                {
                    Master.textoPromotion.text = "You were hired as " + cargo3;
                }
                ButtonPromocao.SetActive(false);
            }
            // Saves whether or not the promotion went through.
            EsSave();
        }
        else if (!prom2 && prom1)
        {
            if (Master.inteligencia < minInt2)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minInt2 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minInt2 - Master.inteligencia).ToString() + " de inteligencia para essa promocao";
                }
                else
                {
                    Master.textoAviso.text = "You need more " + (minInt2 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
            }
            else if (Master.inteligencia >= minInt2)
            {
                // Always reached when inteligencia is at least minInt2, since that is the only
                // test at this step.
                Master.cargo = cargo2;
                prom2 = true;
                Master.panelPromotion.SetActive(true);
                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "You were hired as " + cargo2 + "!";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo2 + "!";
                }
                else
                {
                    Master.textoPromotion.text = "You were hired as " + cargo2 + "!";
                }
            }

            // Saves after a refusal as well as after a promotion.
            EsSave();
        }
    }

    /// <summary>
    /// Work click for the burger job. Unlike the other work handlers it has no hiring step and no
    /// stat gate for rank one, and it needs prom1 to be set already. It also copies the rank's pay
    /// into Master.rem. A player with no rank flag, or with less than 10 energy, gets the sleep
    /// message.
    /// </summary>
    public void clickTrabalharBurguer()
    {
        if (prom3 && Master.energia >= 10)
        {
            // Uses fixed thresholds of 100 strength and 40 intelligence rather than the minStr and
            // minInt fields. Example: forca 85 shows a gap of 15.
            if (Master.forca < 100)
            {
                Master.panelWarning.SetActive(true);
                // These two messages are English only.
                Master.textoAviso.text = "You need more " + (100 - Master.forca).ToString() + " strenght for this promotion!";
            }
            else if( Master.inteligencia < 40)
            {
                // Sets the text without opening panelWarning, so the text is only seen if the
                // panel is already active.
                Master.textoAviso.text = "You need more " + (40 - Master.inteligencia).ToString() + " intelligence for this promotion!";
            }
            Master.cargo = cargo3;
            // Among the handlers here, only this job writes Master.rem.
            Master.rem = rem3;
            anim.SetBool("clicou", true);
            // The burger and construction jobs share this tint.
            img.color = new Color32(255, 97, 79, 100);
            // English only at ranks two and three; rank one picks the text by system language.
            txtProcess.text = "Working...";
            StartCoroutine(desativarAnimacao());
            Master.dinheiro = Master.dinheiro + rem3;
            Master.energia = Master.energia - 10;
            EsSave();
        }
        else if (prom2 && Master.energia >= 10)
        {
            Master.cargo = cargo2;
            Master.rem = rem2;
            Master.dinheiro = Master.dinheiro + rem2;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            img.color = new Color32(255, 97, 79, 100);
            txtProcess.text = "Working...";
            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (prom1 && Master.energia >= 10)
        {
            // Rank one here needs the prom1 flag, and this handler never sets it.
            Master.cargo = cargo1;
            Master.rem = rem1;
            Master.dinheiro = Master.dinheiro + rem1;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            img.color = new Color32(255, 97, 79, 100);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }
            else
            {
                txtProcess.text = "Working...";
            }

            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else
        {
            // Covers both a player with no rank flag and one with less than 10 energy.
            Master.panelWarning.SetActive(true);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "You need to sleep";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce precisa dormir!";
            }
            else
            {
                Master.textoAviso.text = "You need to sleep";
            }

            // Saves again in this branch, in addition to the save that follows every branch.
            EsSave();
        }

        // Runs after every branch, so each click saves at least once and the sleep branch saves
        // twice.
        EsSave();
    }

    /// <summary>
    /// Hiring and rank-one work are gated on minInt1, minCha1 and 10 energy in the branch
    /// condition; the messages below ask for intelligence first, then charisma, then sleep.
    /// </summary>
    public void clickTrabalharBanco()
    {
        // Ranks three and two work as in the office job, with the bank tint and the
        // exclamation-marked messages.
        if (prom3 && Master.energia >= 10)
        {
            // Fixed 100-intelligence message, as in the office job. Example: inteligencia 90 shows
            // 10.
            if(Master.inteligencia < 100)
            {
                Master.panelWarning.SetActive(true);
                
                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (100 - Master.inteligencia).ToString() + " intelligence for this promotion!";
                }
                else if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (100 - Master.inteligencia).ToString() + " de inteligencia para essa promocao!";
                }
                else
                {
                    Master.textoAviso.text = "You need more " + (100 - Master.inteligencia).ToString() + " intelligence for this promotion!";
                }
            }
            // Title, pay and energy for rank three, applied after the check above.
            Master.cargo = cargo3;
            Master.dinheiro = Master.dinheiro + rem3;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            // The bank and mayor jobs share this tint.
            img.color = new Color32(229, 203, 0, 100);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }
            else
            {
                txtProcess.text = "Working...";
            }

            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (prom2 && Master.energia >= 10)
        {
            // Rank two is paid rem2 at the same 10-energy cost.
            Master.cargo = cargo2;
            Master.dinheiro = Master.dinheiro + rem2;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            img.color = new Color32(229, 203, 0, 100);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }
            else
            {
                txtProcess.text = "Working...";
            }

            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (Master.energia >= 10 && Master.inteligencia >= minInt1 && Master.carisma >= minCha1)
        {
            // Reached by the unhired player and by rank one once 10 energy, minInt1 and minCha1
            // are all met. The PlayerPrefs marker decides between hiring and paid work.
            if (!PlayerPrefs.HasKey(keyfirstApply))
            {
                Master.panelPromotion.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "You were hired as " + cargo1;
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo1;
                }
                else
                {
                    Master.textoPromotion.text = "You were hired as " + cargo1;
                }
                prom1 = true;
                Master.cargo = cargo1;

                // Written before the save; PlayerPrefs and Easy Save are separate stores, so each
                // keeps its own record of the hire.
                PlayerPrefs.SetInt(keyfirstApply, 1);
                EsSave();
            }
            else
            {
                // Rank-one work, paid rem1, without touching Master.cargo.
                anim.SetBool("clicou", true);
                img.color = new Color32(229, 203, 0, 100);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    txtProcess.text = "Working...";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    txtProcess.text = "Trabalhando...";
                }
                else
                {
                    txtProcess.text = "Working...";
                }

                StartCoroutine(desativarAnimacao());
                // This save runs before the pay and energy change, and the save after them stores
                // the updated values.
                EsSave();
                Master.dinheiro = Master.dinheiro + rem1;
                Master.energia = Master.energia - 10;
                EsSave();
            }
        }
        else if (Master.inteligencia < minInt1)
        {
            // Reached when the bank gate failed. Intelligence is reported before charisma, and an
            // energy shortfall is only reported once both stats meet their minimums.
            Master.panelWarning.SetActive(true);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                // Only English and Portuguese set a message here; any other system language opens
                // the panel with whatever text it last held.
                Master.textoAviso.text = "you need more " + (minInt1 - Master.inteligencia).ToString() + " intelligence for this job!";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "voce precisa de + " + (minInt1 - Master.inteligencia).ToString() + " de inteligencia para esse trabalho!";
            }
        }
        else if (Master.carisma < minCha1)
        {
            // Charisma example: minCha1 20 and carisma 5 shows a gap of 15.
            Master.panelWarning.SetActive(true);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "you need more " + (minCha1 - Master.carisma).ToString() + " charisma for this job!";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "voce precisa de + " + (minCha1 - Master.carisma).ToString() + " de carisma para esse trabalho!";
            }
        }
        else
        {
            // Both stats meet their minimums, so the failed test was energy under 10.
            Master.panelWarning.SetActive(true);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "You need to sleep";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce precisa dormir!";
            }

            // Saves although no saved value changed in this branch.
            EsSave();
        }
    }

    /// <summary>
    /// Promotion click for the bank job. Both steps check intelligence and then charisma: minInt2
    /// and minCha2 for rank two, minInt3 and minCha3 for rank three. Only English and Portuguese
    /// messages are set.
    /// </summary>
    public void clickPromocaoBanco()
    {
        if (!prom3 && prom2)
        {
            // Rank three needs minInt3 first, then minCha3.
            if (Master.inteligencia < minInt3)
            {
                Master.panelWarning.SetActive(true);
                
                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minInt3 - Master.inteligencia).ToString() + " intelligence for this promotion!";
                }
                else if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minInt3 - Master.inteligencia).ToString() + " de inteligencia para essa promocao";
                }
            }
            else if (Master.carisma < minCha3)
            {
                Master.panelWarning.SetActive(true);
                
                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minCha3 - Master.carisma).ToString() + " charisma for this promotion";
                }
                else if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minCha3 - Master.carisma).ToString() + " de carisma para essa promocao";
                }
            }
            else
            {
                // Promotes to rank three: the title and the flag change, and pay changes on the
                // next work click.
                Master.cargo = cargo3;
                prom3 = true;
                Master.panelPromotion.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "You were hired as " + cargo3;
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo3;
                }
                    // Hidden at once; Update also keeps it hidden from now on.
                    ButtonPromocao.SetActive(false);
            }

            // Saves whether or not the promotion went through.
            EsSave();
        }
        else if (!prom2 && prom1)
        {
            // Rank two needs minInt2 first, then minCha2.
            if (Master.inteligencia < minInt2)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minInt2 - Master.inteligencia).ToString() + " intelligence for this promotion!";
                }
                else if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minInt2 - Master.inteligencia).ToString() + " de inteligencia para essa promocao";
                }
            }
            else if (Master.carisma < minCha2)
            {
                // Charisma example: minCha2 35 and carisma 30 shows a gap of 5.
                Master.panelWarning.SetActive(true);
                
                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minCha2 - Master.carisma).ToString() + " charisma for this promotion!";
                }
                else if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minCha2 - Master.carisma).ToString() + " de carisma para essa promocao!";
                }
                
            }
            else if (Master.inteligencia >= minInt2)
            {
                // Reached only when both minimums are met, since the intelligence test is always
                // true after the branch above.
                Master.cargo = cargo2;
                prom2 = true;
                Master.panelPromotion.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "You were hired as " + cargo2 + "!";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo2 + "!";
                }
            }

            // Saves after a refusal as well as after a promotion.
            EsSave();
        }
    }

    /// <summary>
    /// Work click for the construction job, gated on strength. Hiring and rank-one work need
    /// minStr1 and 10 energy, and ranks two and three are paid rem2 and rem3 as in the other jobs.
    /// </summary>
    public void clickTrabalharConstrucao()
    {
        if (prom3 && Master.energia >= 10)
        {
            // Uses a fixed 70-strength threshold, and the message is English only. Example: forca
            // 55 shows a gap of 15.
            if (Master.forca < 70)
            {
                Master.panelWarning.SetActive(true);
                Master.textoAviso.text = "You need more " + (70 - Master.forca).ToString() + " strenght for this promotion!";
            }
            // Title, pay and energy for rank three, applied after the check above.
            Master.cargo = cargo3;
            Master.dinheiro = Master.dinheiro + rem3;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            // The construction and burger jobs share this tint.
            img.color = new Color32(255, 97, 79, 100);
            if(Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }
            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (prom2 && Master.energia >= 10)
        {
            // Rank two is paid rem2 at the same 10-energy cost.
            Master.cargo = cargo2;
            Master.dinheiro = Master.dinheiro + rem2;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            img.color = new Color32(255, 97, 79, 100);
            
            if(Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if(Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }

            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (Master.energia >= 10 && Master.forca >= minStr1)
        {
            // The PlayerPrefs marker decides between hiring and paid rank-one work, as in the
            // other jobs.
            if (!PlayerPrefs.HasKey(keyfirstApply))
            {
                Master.panelPromotion.SetActive(true);
                
                if(Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "You were hired as " + cargo1;
                }
                else if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo1;
                }
                prom1 = true;
                Master.cargo = cargo1;

                // Writing the marker sends the next qualifying click to the paid path below.
                PlayerPrefs.SetInt(keyfirstApply, 1);
                EsSave();
            }
            else
            {
                // Here pay and energy change before the animation starts; the EsSave at the end of
                // this block stores them.
                Master.dinheiro = Master.dinheiro + rem1;
                Master.energia = Master.energia - 10;
                anim.SetBool("clicou", true);
                img.color = new Color32(255, 97, 79, 100);
                
                if(Application.systemLanguage == SystemLanguage.English)
                {
                    txtProcess.text = "Working...";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    txtProcess.text = "Trabalhando...";
                }
                
                StartCoroutine(desativarAnimacao());
                EsSave();
            }
        }
        else if (Master.forca < minStr1)
        {
            // Strength is tested before energy, so a player short of both sees the strength
            // message. Example: minStr1 25 and forca 10 shows 15.
            Master.panelWarning.SetActive(true);
            
            if(Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "You need more " + (minStr1 - Master.forca).ToString() + " strenght for this job";
            }
            else if(Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce precisa de + " + (minStr1 - Master.forca).ToString() + " de forca para esse trabalho";
            }
        }
        else
        {
            // Strength meets minStr1, so the failed test was energy under 10.
            Master.panelWarning.SetActive(true);
            
            if(Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "You need to sleep";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce precisa dormir";
            }
            // Saves although no saved value changed in this branch.
            EsSave();
        }
    }

    /// <summary>
    /// Promotion click for the construction job. Both steps check strength first, then
    /// intelligence: minStr2 and minInt2 for rank two, minStr3 and minInt3 for rank three. Charisma
    /// plays no part.
    /// </summary>
    public void clickPromocaoConstrucao()
    {
        if (!prom3 && prom2)
        {
            // Rank three: a strength gap is reported before an intelligence gap.
            if (Master.forca < minStr3)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minStr3 - Master.forca).ToString() + " strenght for this promotion";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minStr3 - Master.forca).ToString() + " de forca para essa promocao";
                }
            }
            else if (Master.inteligencia < minInt3)
            {
                Master.panelWarning.SetActive(true);
                
                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minInt3 - Master.inteligencia).ToString() + " intelligence for this promotion";
                }
                else if(Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minInt3 - Master.inteligencia).ToString() + " de inteligencia para essa promocao";
                }
                
            }
            else
            {
                // Promotes to rank three, changing only the title and the flag.
                Master.cargo = cargo3;
                prom3 = true;
                Master.panelPromotion.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "You were hired as " + cargo3;
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo3;
                }
                // Hidden at once; Update also keeps it hidden from now on.
                ButtonPromocao.SetActive(false);
            }

            // Saves whether or not the promotion went through.
            EsSave();
        }
        else if (!prom2 && prom1)
        {
            // Rank two: strength is checked against minStr2 before intelligence against minInt2.
            if (Master.forca < minStr2)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minStr2 - Master.forca).ToString() + " strenght for this promotion!";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minStr2 - Master.forca).ToString() + " de forca para essa promocao!";
                }
            }
            else if (Master.inteligencia < minInt2)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (minInt2 - Master.inteligencia).ToString() + " intelligence for this promotion!";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (minInt2 - Master.inteligencia).ToString() + " de inteligencia para essa promocao!";
                }
            }
            else if (Master.forca >= minStr2)
            {
                // Reached only when both minimums are met, since the strength test is always true
                // after the first branch.
                Master.cargo = cargo2;
                prom2 = true;
                Master.panelPromotion.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoPromotion.text = "You were hired as " + cargo2 + "!";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoPromotion.text = "Voce foi contratado como " + cargo2 + "!";
                }
            }

            // Saves after a refusal as well as after a promotion.
            EsSave();
        }
    }

    /// <summary>
    /// Trades money for energy by item id: "b1" costs 25 for 15 energy, "b2" costs 10 for 5, and
    /// "b3" costs 5 for 3. Energy is capped at 100 after the addition, and the full price is
    /// charged even when the cap cuts the gain. Example: energia 92 with "b1" reaches 107, is
    /// clamped to 100, and dinheiro drops by 25.
    /// </summary>
    public void compra(string id)
    {
        // Each condition needs both enough money and the matching id. An unknown id falls through
        // to the no-money warning whatever the balance.
        if (Master.dinheiro >= 25 && id == "b1")
        {
            Master.dinheiro = Master.dinheiro - 25;
            Master.energia = Master.energia + 15;
            if (Master.energia >= 100)
            {
                // Clamp to the 100 ceiling; the test uses >=, so exactly 100 is simply reassigned.
                Master.energia = 100;
            }
        }
        else if (Master.dinheiro >= 10 && id == "b2")
        {
            Master.dinheiro = Master.dinheiro - 10;
            Master.energia = Master.energia + 5;
            if (Master.energia >= 100)
            {
                Master.energia = 100;
            }
        }
        else if (Master.dinheiro >= 5 && id == "b3")
        {
            Master.dinheiro = Master.dinheiro - 5;
            Master.energia = Master.energia + 3;
            if (Master.energia >= 100)
            {
                Master.energia = 100;
            }
        }
        else
        {
            // Shown for too little money and for any id other than the three. Other system
            // languages leave the previous text in place.
            Master.panelWarning.SetActive(true);
            
            if (Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "You don't have money!";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce esta sem dinheiro!";
            }
        }
            

        // Saves after every call, including a refused purchase.
        EsSave();
    }

    /// <summary>
    /// Follows the bank job's rules. Hiring and rank-one work need minInt1, minCha1 and 10 energy.
    /// The first qualifying click only hires, through the PlayerPrefs marker.
    /// </summary>
    public void clickTrabalharMayor()
    {
        // Ranks three and two work as in the bank job, with the same tint.
        if (prom3 && Master.energia >= 10)
        {
            // Fixed 100-intelligence message, English and Portuguese only.
            if (Master.inteligencia < 100)
            {
                Master.panelWarning.SetActive(true);

                if (Application.systemLanguage == SystemLanguage.English)
                {
                    Master.textoAviso.text = "You need more " + (100 - Master.inteligencia).ToString() + " intelligence for this promotion!";
                }
                else if (Application.systemLanguage == SystemLanguage.Portuguese)
                {
                    Master.textoAviso.text = "Voce precisa de + " + (100 - Master.inteligencia).ToString() + " de inteligencia para essa promocao!";
                }
            }
            // Title, pay and energy for rank three, applied after the check above.
            Master.cargo = cargo3;
            Master.dinheiro = Master.dinheiro + rem3;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            img.color = new Color32(229, 203, 0, 100);
            
            if(Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if(Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }

            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (prom2 && Master.energia >= 10)
        {
            // Rank two is paid rem2 at the same 10-energy cost.
            Master.cargo = cargo2;
            Master.dinheiro = Master.dinheiro + rem2;
            Master.energia = Master.energia - 10;
            anim.SetBool("clicou", true);
            img.color = new Color32(229, 203, 0, 100);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                txtProcess.text = "Working...";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                txtProcess.text = "Trabalhando...";
            }

            StartCoroutine(desativarAnimacao());
            EsSave();
        }
        else if (Master.energia >= 10 && Master.inteligencia >= minInt1 && Master.carisma >= minCha1)
        {
            // The marker decides between hiring and paid rank-one work, as in the bank job.
            if (!PlayerPrefs.HasKey(keyfirstApply))
            {
                Master.panelPromotion.SetActive(true);
                // English only, whatever the system language.
                Master.textoPromotion.text = "You were hired as " + cargo1;
                prom1 = true;
                Master.cargo = cargo1;

                // Writing the marker sends the next qualifying click to the paid path below.
                PlayerPrefs.SetInt(keyfirstApply, 1);
                EsSave();
            }
            else
            {
                anim.SetBool("clicou", true);
                img.color = new Color32(229, 203, 0, 100);
                // English only on this path.
                txtProcess.text = "Working...";

                StartCoroutine(desativarAnimacao());
                // Saves before the pay and energy change; the later save stores the updated
                // values.
                EsSave();
                Master.dinheiro = Master.dinheiro + rem1;
                Master.energia = Master.energia - 10;
                EsSave();
            }
        }
        else if (Master.inteligencia < minInt1)
        {
            // Intelligence is reported before charisma, and energy only once both minimums are
            // met. Example: minInt1 60 and inteligencia 45 shows 15.
            Master.panelWarning.SetActive(true);
            if(Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "you need more " + (minInt1 - Master.inteligencia).ToString() + " intelligence to become the mayor!";
            }
            else if(Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce precisa de + " + (minInt1 - Master.inteligencia).ToString() + " de inteligencia para se tornar prefeito!";
            }
        }
        else if (Master.carisma < minCha1)
        {
            // Charisma example: minCha1 40 and carisma 28 shows 12.
            Master.panelWarning.SetActive(true);
            if(Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "you need more " + (minCha1 - Master.carisma).ToString() + " charisma to become the mayor!";
            }
            else if(Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "voce precisa de + " + (minCha1 - Master.carisma).ToString() + " de carisma pra se tornar o prefeito!";
            }
            
        }
        else
        {
            // Both stats meet their minimums, so the failed test was energy under 10.
            Master.panelWarning.SetActive(true);

            if (Application.systemLanguage == SystemLanguage.English)
            {
                Master.textoAviso.text = "You need to sleep";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                Master.textoAviso.text = "Voce precisa dormir!";
            }
            // Saves although no saved value changed in this branch.
            EsSave();
        }
    }

    /// <summary>
    /// Saves through Easy Save. The stats on Master are stored under fixed keys, so every job
    /// object overwrites the same shared values. Only the three rank flags carry the keyfirstApply
    /// suffix, which keeps each job's progress apart. The flag key names must match the loads in
    /// Start exactly, or a job reloads without its ranks.
    /// </summary>
    void EsSave()
    {
        ES2.Save(Master.energia, "esenergia");
        ES2.Save(Master.dinheiro, "esdinheiro");
        ES2.Save(Master.cargo, "escargo");
        ES2.Save(Master.carisma, "escarisma");
        ES2.Save(Master.inteligencia, "esinteligencia");
        ES2.Save(Master.forca, "esforca");
        // No handler in this class changes dia, but it is written along with the other stats on
        // every save.
        ES2.Save(Master.dia, "esdia");
        ES2.Save(prom1, "esprom1" + keyfirstApply);
        ES2.Save(prom2, "esprom2" + keyfirstApply);
        ES2.Save(prom3, "esprom3" + keyfirstApply);
    }

    /// <summary>
    /// Clears the click animation flag one second after a paid click. Each click starts its own
    /// coroutine and this class never stops one, so overlapping clicks clear the flag early.
    /// Example: clicks at 0 s and 0.6 s leave the flag false from 1.0 s, and it is set false again
    /// at 1.6 s.
    /// </summary>
    IEnumerator desativarAnimacao()
    {
        // WaitForSeconds runs on scaled time, so with Time.timeScale at 0 the flag stays set.
        yield return new WaitForSeconds(1f);
        anim.SetBool("clicou", false);
    }

}

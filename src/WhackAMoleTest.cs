/*
 * Debug panel that shows the current whack-a-mole tuning values in fifteen input fields and writes
 * edited values back. Start copies each field of the data helper into its input slot. ClickSure
 * parses the same slots in the same index order, asks the helper to rebuild its mole types, then
 * hides the panel, and ShowTest reopens it. Both methods share the index-to-field mapping, so
 * changing one requires changing the other.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class WhackAMoleTest : MonoBehaviour
{
    public WhackAMoleDataHelp whackAMoleDataHelp;
    public InputField[] inputs;

    void Start()
    {
        // Concatenating with string.Empty turns each number into text; the inputs array needs at
        // least fifteen elements or this throws.
        inputs[0].text = whackAMoleDataHelp.speedInit + string.Empty;
        inputs[1].text = whackAMoleDataHelp.speedRate + string.Empty;
        inputs[2].text = whackAMoleDataHelp.speedLimit + string.Empty;
        inputs[3].text = whackAMoleDataHelp.createInit + string.Empty;
        inputs[4].text = whackAMoleDataHelp.createRate + string.Empty;
        inputs[5].text = whackAMoleDataHelp.createLimit + string.Empty;
        inputs[6].text = whackAMoleDataHelp.gameTime + string.Empty;
        inputs[7].text = whackAMoleDataHelp.addPointMoleRate + string.Empty;
        inputs[8].text = whackAMoleDataHelp.doublePointMoleRate + string.Empty;
        inputs[9].text = whackAMoleDataHelp.reducePointMoleRate + string.Empty;
        inputs[10].text = whackAMoleDataHelp.addTimeMoleRate + string.Empty;
        inputs[11].text = whackAMoleDataHelp.addPoint + string.Empty;
        inputs[12].text = whackAMoleDataHelp.doublePoint + string.Empty;
        inputs[13].text = whackAMoleDataHelp.reducePoint + string.Empty;
        inputs[14].text = whackAMoleDataHelp.addTime + string.Empty;
    }


    public void ClickSure()
    {
        // float.Parse and int.Parse throw on text that does not parse, so a bad entry stops here
        // with earlier fields already overwritten, InitMolesType not run and the panel still open.
        whackAMoleDataHelp.speedInit = float.Parse(inputs[0].text);
        whackAMoleDataHelp.speedRate = float.Parse(inputs[1].text);
        whackAMoleDataHelp.speedLimit = float.Parse(inputs[2].text);
        whackAMoleDataHelp.createInit = float.Parse(inputs[3].text);
        whackAMoleDataHelp.createRate = float.Parse(inputs[4].text);
        whackAMoleDataHelp.createLimit = float.Parse(inputs[5].text);
        // From index 6 on, values must be whole numbers; a decimal such as 2.5 fails int.Parse.
        whackAMoleDataHelp.gameTime = int.Parse(inputs[6].text);
        whackAMoleDataHelp.addPointMoleRate = int.Parse(inputs[7].text);
        whackAMoleDataHelp.doublePointMoleRate = int.Parse(inputs[8].text);
        whackAMoleDataHelp.reducePointMoleRate = int.Parse(inputs[9].text);
        whackAMoleDataHelp.addTimeMoleRate = int.Parse(inputs[10].text);
        whackAMoleDataHelp.addPoint = int.Parse(inputs[11].text);
        whackAMoleDataHelp.doublePoint = int.Parse(inputs[12].text);
        whackAMoleDataHelp.reducePoint = int.Parse(inputs[13].text);
        whackAMoleDataHelp.addTime = int.Parse(inputs[14].text);

        whackAMoleDataHelp.InitMolesType();

        gameObject.SetActive(false);
    }

    public void ShowTest()
    {
        gameObject.SetActive(true);
    }
}

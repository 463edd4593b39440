/*
 * Gives bricks random pickups when the scene starts. Every active object tagged brick gets up to
 * five prefab references, each drawn on its own and written into the superbrick component on the
 * brick or on one of its children. Each slot takes one float roll from 0 to numpower and maps it
 * through the same table of 2-wide bands starting at 70, so a roll outside 70 to 106 leaves that
 * slot as it was. The first slot is always rolled; the other four are filled only when the
 * matching sprit, sprit2, sprit3 or sprit4 field on the superbrick is set. All of this happens
 * once, in Awake.
 */
using UnityEngine;

/// <summary>
/// Its prefab fields are set by hand; if a chosen prefab field is empty, null is written into the
/// slot and replaces any earlier value.
/// </summary>
public class randompower : MonoBehaviour
{

    /// <summary>
    /// Upper bound of every roll. The bands cover 70 to 106, so a numpower of 200 gives each prefab
    /// a 2 in 200 (1%) chance per slot and leaves 164 of 200 rolls (82%) with no pickup. With
    /// numpower at 106 the chance of some pickup is 36/106, about 34%. At 70 or below, no roll can
    /// reach a band except one of exactly 70.
    /// </summary>
    public float numpower;
    /// <summary>
    /// Candidate pickup prefabs, one per band: power2 for rolls from 70 up to 72, power3 for 72 up
    /// to 74, and so on in steps of 2 up to power19 for 104 through 106. These are this component's
    /// fields; the superbrick slots named power2 to power5 are separate fields that receive them.
    /// </summary>
    public GameObject power2;
    public GameObject power3;
    public GameObject power4;
    public GameObject power5;
    public GameObject power6;
    public GameObject power7;
    public GameObject power8;
    public GameObject power9;
    public GameObject power10;
    public GameObject power11;
    public GameObject power12;
    public GameObject power13;
    public GameObject power14;
    public GameObject power15;
    public GameObject power16;
    public GameObject power17;
    public GameObject power18;
    public GameObject power19;

    /// <summary>
    /// Overwritten in Awake with the scan result, so any value set beforehand is replaced.
    /// </summary>
    public GameObject[] briks;


    /// <summary>
    /// Awake runs before Start on objects loaded with the scene, so the slots are filled before
    /// those Start methods run; bricks created or activated later are not found and get nothing
    /// from here.
    /// </summary>
    void Awake()
    {
        // Every found brick needs a superbrick on itself or on a child; each use below reads it
        // straight from GetComponentInChildren.
        briks = GameObject.FindGameObjectsWithTag("brick");
        // With no brick-tagged objects the array is empty and the loop does nothing.
        foreach (GameObject brik in briks)
        {
            // Five independent rolls, one per slot, all drawn even when a slot is later skipped.
            // Random.Range with float arguments can return either end, so a roll lies from 0
            // through numpower.
            float i = Random.Range(0, numpower);
            float i2 = Random.Range(0, numpower);
            float i3 = Random.Range(0, numpower);
            float i4 = Random.Range(0, numpower);
            float i5 = Random.Range(0, numpower);
            // Bands are half-open and do not overlap, so at most one of these 18 tests matches a
            // roll and the slot gets at most one prefab. Example: i = 83.4 passes only the 82 to
            // 84 test, so power becomes power8; i = 12 passes none and power keeps its earlier
            // value.
            if (i >= 70 && i < 72)
            {
                brik.GetComponentInChildren<superbrick>().power = power2;
            }
            // Each test stands alone rather than in an else chain; because the bands are disjoint,
            // the order of these blocks does not change the result.
            if (i >= 72 && i < 74)
            {
                brik.GetComponentInChildren<superbrick>().power = power3;
            }
            if (i >= 74 && i < 76)
            {
                brik.GetComponentInChildren<superbrick>().power = power4;
            }
            if (i >= 76 && i < 78)
            {
                brik.GetComponentInChildren<superbrick>().power = power5;
            }
            if (i >= 78 && i < 80)
            {
                brik.GetComponentInChildren<superbrick>().power = power6;
            }
            if (i >= 80 && i < 82)
            {
                brik.GetComponentInChildren<superbrick>().power = power7;
            }
            if (i >= 82 && i < 84)
            {
                brik.GetComponentInChildren<superbrick>().power = power8;
            }
            if (i >= 84 && i < 86)
            {
                brik.GetComponentInChildren<superbrick>().power = power9;
            }
            if (i >= 86 && i < 88)
            {
                brik.GetComponentInChildren<superbrick>().power = power10;
            }
            if (i >= 88 && i < 90)
            {
                brik.GetComponentInChildren<superbrick>().power = power11;
            }
            if (i >= 90 && i < 92)
            {
                brik.GetComponentInChildren<superbrick>().power = power12;
            }
            if (i >= 92 && i < 94)
            {
                brik.GetComponentInChildren<superbrick>().power = power13;
            }
            if (i >= 94 && i < 96)
            {
                brik.GetComponentInChildren<superbrick>().power = power14;
            }
            if (i >= 96 && i < 98)
            {
                brik.GetComponentInChildren<superbrick>().power = power15;
            }
            if (i >= 98 && i < 100)
            {
                brik.GetComponentInChildren<superbrick>().power = power16;
            }
            if (i >= 100 && i < 102)
            {
                brik.GetComponentInChildren<superbrick>().power = power17;
            }
            if (i >= 102 && i < 104)
            {
                brik.GetComponentInChildren<superbrick>().power = power18;
            }
            // The last band is closed at both ends, so a roll of exactly 106 still counts, and a
            // roll of exactly 104 lands here rather than in the 102 to 104 band.
            if (i >= 104 && i <= 106)
            {
                brik.GetComponentInChildren<superbrick>().power = power19;
            }


            // The second slot, the superbrick's power2 field, is rolled only when its sprit field
            // is non-null; otherwise i2 is discarded and that slot keeps its previous value. The
            // same 18 bands map i2 to the same prefabs as the first slot.
            if (brik.GetComponentInChildren<superbrick>().sprit != null)
            {

                // The superbrick's power2 field gets this component's power2 prefab only for 70 up
                // to 72; a roll of 90.0 would give it power12.
                if (i2 >= 70 && i2 < 72)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power2;
                }
                if (i2 >= 72 && i2 < 74)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power3;
                }
                if (i2 >= 74 && i2 < 76)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power4;
                }
                if (i2 >= 76 && i2 < 78)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power5;
                }
                if (i2 >= 78 && i2 < 80)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power6;
                }
                if (i2 >= 80 && i2 < 82)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power7;
                }
                if (i2 >= 82 && i2 < 84)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power8;
                }
                if (i2 >= 84 && i2 < 86)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power9;
                }
                if (i2 >= 86 && i2 < 88)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power10;
                }
                if (i2 >= 88 && i2 < 90)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power11;
                }
                if (i2 >= 90 && i2 < 92)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power12;
                }
                if (i2 >= 92 && i2 < 94)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power13;
                }
                if (i2 >= 94 && i2 < 96)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power14;
                }
                if (i2 >= 96 && i2 < 98)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power15;
                }
                if (i2 >= 98 && i2 < 100)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power16;
                }
                if (i2 >= 100 && i2 < 102)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power17;
                }
                if (i2 >= 102 && i2 < 104)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power18;
                }
                if (i2 >= 104 && i2 <= 106)
                {
                    brik.GetComponentInChildren<superbrick>().power2 = power19;
                }

            }
            // Third slot, power3, gated on sprit2 and fed by i3; the slot number runs one ahead of
            // the sprit suffix, so sprit2 guards power3.
            if (brik.GetComponentInChildren<superbrick>().sprit2 != null)
            {

                if (i3 >= 70 && i3 < 72)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power2;
                }
                if (i3 >= 72 && i3 < 74)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power3;
                }
                if (i3 >= 74 && i3 < 76)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power4;
                }
                if (i3 >= 76 && i3 < 78)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power5;
                }
                if (i3 >= 78 && i3 < 80)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power6;
                }
                if (i3 >= 80 && i3 < 82)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power7;
                }
                if (i3 >= 82 && i3 < 84)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power8;
                }
                if (i3 >= 84 && i3 < 86)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power9;
                }
                if (i3 >= 86 && i3 < 88)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power10;
                }
                if (i3 >= 88 && i3 < 90)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power11;
                }
                if (i3 >= 90 && i3 < 92)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power12;
                }
                if (i3 >= 92 && i3 < 94)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power13;
                }
                if (i3 >= 94 && i3 < 96)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power14;
                }
                if (i3 >= 96 && i3 < 98)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power15;
                }
                if (i3 >= 98 && i3 < 100)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power16;
                }
                if (i3 >= 100 && i3 < 102)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power17;
                }
                if (i3 >= 102 && i3 < 104)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power18;
                }
                if (i3 >= 104 && i3 <= 106)
                {
                    brik.GetComponentInChildren<superbrick>().power3 = power19;
                }

            }

            // Fourth slot, power4, gated on sprit3 and fed by i4. The rolls are independent, so
            // one brick can get the same prefab in several slots.
            if (brik.GetComponentInChildren<superbrick>().sprit3 != null)
            {

                if (i4 >= 70 && i4 < 72)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power2;
                }
                if (i4 >= 72 && i4 < 74)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power3;
                }
                if (i4 >= 74 && i4 < 76)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power4;
                }
                if (i4 >= 76 && i4 < 78)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power5;
                }
                if (i4 >= 78 && i4 < 80)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power6;
                }
                if (i4 >= 80 && i4 < 82)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power7;
                }
                if (i4 >= 82 && i4 < 84)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power8;
                }
                if (i4 >= 84 && i4 < 86)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power9;
                }
                if (i4 >= 86 && i4 < 88)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power10;
                }
                if (i4 >= 88 && i4 < 90)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power11;
                }
                if (i4 >= 90 && i4 < 92)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power12;
                }
                if (i4 >= 92 && i4 < 94)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power13;
                }
                if (i4 >= 94 && i4 < 96)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power14;
                }
                if (i4 >= 96 && i4 < 98)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power15;
                }
                if (i4 >= 98 && i4 < 100)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power16;
                }
                if (i4 >= 100 && i4 < 102)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power17;
                }
                if (i4 >= 102 && i4 < 104)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power18;
                }
                if (i4 >= 104 && i4 <= 106)
                {
                    brik.GetComponentInChildren<superbrick>().power4 = power19;
                }

            }

            // Fifth slot, power5, gated on sprit4 and fed by i5. Each gate is checked on its own,
            // so a brick with sprit4 set but sprit3 empty still gets a fifth-slot roll.
            if (brik.GetComponentInChildren<superbrick>().sprit4 != null)
            {

                if (i5 >= 70 && i5 < 72)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power2;
                }
                if (i5 >= 72 && i5 < 74)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power3;
                }
                if (i5 >= 74 && i5 < 76)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power4;
                }
                if (i5 >= 76 && i5 < 78)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power5;
                }
                if (i5 >= 78 && i5 < 80)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power6;
                }
                if (i5 >= 80 && i5 < 82)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power7;
                }
                if (i5 >= 82 && i5 < 84)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power8;
                }
                if (i5 >= 84 && i5 < 86)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power9;
                }
                if (i5 >= 86 && i5 < 88)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power10;
                }
                if (i5 >= 88 && i5 < 90)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power11;
                }
                if (i5 >= 90 && i5 < 92)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power12;
                }
                if (i5 >= 92 && i5 < 94)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power13;
                }
                if (i5 >= 94 && i5 < 96)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power14;
                }
                if (i5 >= 96 && i5 < 98)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power15;
                }
                if (i5 >= 98 && i5 < 100)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power16;
                }
                if (i5 >= 100 && i5 < 102)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power17;
                }
                if (i5 >= 102 && i5 < 104)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power18;
                }
                if (i5 >= 104 && i5 <= 106)
                {
                    brik.GetComponentInChildren<superbrick>().power5 = power19;
                }

            }

        }
    }
    // Update is called once per frame
    void Update()
    {

    }

}

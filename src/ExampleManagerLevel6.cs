/*
 * Holds scene references for one level's medicine spoon, perfume, magnifying glass and germs,
 * grouped under inspector headers, and exposes them through a static accessor so other scripts
 * reach them as ExampleManagerLevel6.sharedManager.
 */
using UnityEngine;

public class ExampleManagerLevel6 : MonoBehaviour {

	[Header("Cream Functionality")]
	[Space(10f)]
	public GameObject MedicineSpoon;
	public GameObject MedicineSpoonHint;
	public GameObject MedicineSpoonTextHint;
	public GameObject MedicineSpoonMouthHint;
	public GameObject MedicineSpoonBL;
	public GameObject MedicineSpoonTR;
	public GameObject MedicineThings;
	public GameObject clock;
	public GameObject MedicineInsideSpoon;

	[Header("Perfume Functionality")]
	[Space(10f)]
	public GameObject Perfume;
	public GameObject PerfumeHint;
	public GameObject PerfumeTextHint;
	public GameObject PerfumeMouthHint;
	public GameObject PerfumeBL;
	public GameObject PerfumeTR;
	public GameObject PerfumeBadMouth;

	[Header("MagnifyingGlass Functionality")]
	[Space(10f)]
	public GameObject MagnifyingGlass;
	public GameObject MagnifyingGlassHint;
	public GameObject MagnifyingGlassTextHint;
	public GameObject MagnifyingGlassMouthHint;
	public GameObject MagnifyingGlassBL;
	public GameObject MagnifyingGlassTR;

	[Header("Flash Light Functionality")]
	[Space(10f)]
	[Header("Jhony Germs Functionality")]
	[Space(10f)]
	public GameObject germsAll;

	/// <summary>
	/// Cached instance behind sharedManager; it is passed by ref, so GetManager can both read and
	/// assign it.
	/// </summary>
	private static ExampleManagerLevel6 _sharedManager;

	public static ExampleManagerLevel6 sharedManager {
		get {
			return MonoBehaviourUtility.GetManager<ExampleManagerLevel6>(ref _sharedManager);
		}
	}
}

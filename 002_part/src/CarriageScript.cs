using UnityEngine;

/// <summary>
/// Moves the cart train horizontally after the pointer and spins its wheels; one instance is
/// expected in the scene.
/// </summary>
public class CarriageScript : MonoBehaviour
{
    //Singleton
    static CarriageScript instance;
    public static CarriageScript Instance { get { return instance; } }

    #region object karma

    #region non-serialized fields

    struct InclinationValues
    {
        public float minValue; //wartoœæ x pozycji wagonu, na której wagon nie mo¿e przechylaæ siê dalej w lewo
        public float maxValue; //wartoœæ x pozycji wagonu, na której wagon nie mo¿e przechylaæ siê dalej w prawo
    }
    private InclinationValues[] inclinationValues; //tablica kluczowych wartoœci pozycji wagonów

    private bool initialized;

    private Transform[] carriages; //tablica transform-ów wagonów
    private Transform[][] wheels; //tablica transform-ów kó³ wagonów
    private float wheelRotAngle; //k¹t do obrócenia kó³
    private float minInclination; //minimalna wartoœæ pozycji wagonu
    private float maxInclination; //maksymalna wartoœæ pozycjii wagonu
    private float accelerationValue; //wartoœæ przyœpieszenia lub mousePosition
    private Vector3 inclinationPosition; //pozycja odpowiadaj¹ca za maksymalne i minimalne wartoœci inklinacji
    
    #endregion

    #region serialized fields

    public bool canMove; //czy lokomotywa mo¿e siê poruszaæ

    private Vector3 movePosition;
    [SerializeField]
    private int numberOfCarriages = 3; //ile wagonów chcemy wyœwietliæ, ka¿dy inny
    [SerializeField]
    private Vector3 wheelsRotAxis = new Vector3(0, 0, 1); //oœ wokó³ której obracaj¹ siê ko³a
    [SerializeField]
    private float lerpSpeed = 4; //wspó³czynnik szybkoœci zmiany pozycji wagonu
    DeviceOrientation currentOrientation = DeviceOrientation.LandscapeLeft;

    #endregion

    #region public methods

    /**
     * Metoda ustawiaj¹ca iloœæ wagonów w skali, i zezwalaj¹ca na poruszanie siê wagonów
     **/
    public void SetCarriages(int numberOfActiveCarriages)
    {
        numberOfCarriages = numberOfActiveCarriages;
        SetThis();
        canMove = true;
    }

    public void StopCarriages()
    {
        canMove = false;
        accelerationValue = 0;
    }

    void SetThis()
    {
        // Counts above the child count or below zero leave the previous setup in place.
        if (numberOfCarriages < 0 || numberOfCarriages > transform.childCount)
            return;

        if (carriages == null)
        {
            carriages = new Transform[transform.childCount];
            wheels = new Transform[transform.childCount][];
            for (int i = 0; i < wheels.Length; i++)
                wheels[i] = new Transform[2];
            for (int i = 0; i < transform.childCount; i++)
            {
                // Children must be named "0", "1", ... and each must have Wheel/0 and Wheel/1.
                carriages[i] = transform.FindChild(i.ToString());
                wheels[i][0] = carriages[i].Find("Wheel/0");
                wheels[i][1] = carriages[i].Find("Wheel/1");
            }
        }

        if (inclinationValues == null)
        {
            inclinationValues = new InclinationValues[carriages.Length];
            // Limits for one cart are 5 to 37.67 on x; each extra cart lowers the minimum by
            // 13.67, e.g. three carts give 5 - 27.33 = -22.33.
            inclinationValues[0].minValue = 5f;
            inclinationValues[0].maxValue = 37.66666f;
            for (int i = 1; i < inclinationValues.Length; i++)
            {
                inclinationValues[i].minValue = inclinationValues[i-1].minValue - 13.66667f;
                inclinationValues[i].maxValue = inclinationValues[i-1].maxValue;
            }
        }

        // Re-enables every cart first, so a smaller count hides the surplus ones each call.
        gameObject.SetActiveRecursively(true);
        for (int i = numberOfCarriages; i < carriages.Length; i++)
        {
            carriages[i].gameObject.SetActiveRecursively(false);
        }
        
        Vector3 newPos = transform.position;
        // Shifts the train so the middle active cart, index count/2, sits under the camera; e.g. 3
        // carts centre cart 1.
        newPos.x += Camera.main.transform.position.x - carriages[numberOfCarriages / 2].position.x; //sprawiam ¿eby œrodek jest zawsze pod œrodkiem kamery
        rigidbody.position = newPos;
        // Starts the target at the new position so the first frames do not lerp back to an old
        // one.
        inclinationPosition = newPos; //sprawia ¿eby pozycja z inklinacjami nie ustawi³a wagonów w dziwne miejsca
        // A count of zero passes the guard but indexes -1 here.
        minInclination = inclinationValues[numberOfCarriages - 1].minValue;
        maxInclination = inclinationValues[numberOfCarriages - 1].maxValue;
    }

    void GetAccelerationValue()
    {
        if (currentOrientation != Input.deviceOrientation && Input.deviceOrientation != DeviceOrientation.FaceUp && Input.deviceOrientation != DeviceOrientation.FaceDown && Input.deviceOrientation != DeviceOrientation.Unknown)
        {
            currentOrientation = Input.deviceOrientation;
        }

        if (canMove)
        {
            // Pointer x mapped to -1 at the left edge, 0 in the middle and 1 at the right.
            accelerationValue = (Input.mousePosition.x / (Screen.width / 2f)) - 1;
        }
        accelerationValue = Mathf.Clamp(accelerationValue, -1, 1);

        //ograniczenie pozycji wagonu
        inclinationPosition.x = Mathf.Clamp(inclinationPosition.x + accelerationValue, minInclination, maxInclination);

        //plynne przemieszczanie wagonu w dane miejsce
        movePosition = Vector3.Lerp(rigidbody.position, inclinationPosition, Time.deltaTime * lerpSpeed);
        rigidbody.MovePosition(movePosition);

        //jeœli wagon przekracza którekolwiek mo¿liwoœci inklinacji, nie obracamy ko³a, w przeciwnym wypadku obracamy
        if (inclinationPosition.x < maxInclination && inclinationPosition.x > minInclination)
        {
            wheelRotAngle = Mathf.Lerp(wheelRotAngle, accelerationValue, Time.deltaTime * lerpSpeed);
        }
        else
        {
            wheelRotAngle = Mathf.Lerp(wheelRotAngle, 0, Time.deltaTime * lerpSpeed);
        }
        for (int i = 0; i < numberOfCarriages; i++)
        {
            wheels[i][0].RotateAroundLocal(wheelsRotAxis, wheelRotAngle / -2 * Time.timeScale);
            wheels[i][1].RotateAroundLocal(wheelsRotAxis, wheelRotAngle / -2 * Time.timeScale);
        }
    }

    public int GetNumberOfCarriages { get { return numberOfCarriages; } }

    #endregion

    #region monoBehaviour methods

    void Start()
    {
        InitializeThis();
        SetThis();
    }

    void InitializeThis()
    {
        if (initialized)
            return;
        // Takes the first CarriageScript found in the scene, which need not be this one.
        instance = (FindObjectOfType(typeof(CarriageScript)) as CarriageScript);

        if (instance != null)
            initialized = true;

    }

    /// <summary>
    /// Runs in FixedUpdate because it moves the rigidbody.
    /// </summary>
    void FixedUpdate()
    {
        GetAccelerationValue();
    }

    #endregion

    #endregion
}

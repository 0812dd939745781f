/// <summary>
/// Which way CountDownTimer moves CurrentTime: invertedOrder down, positiveOrder up.
/// </summary>
public enum CountDownType
{
    invertedOrder,
    positiveOrder,
}

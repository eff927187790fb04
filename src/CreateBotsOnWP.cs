using UnityEngine;

public class CreateBotsOnWP : MonoBehaviour
{
    // ссылочка на префабы
    public GameObject[] cars;

    // итератор-делитель.
    // рандом в пределах { 0 : k } = 0 создает тачку. Короче как шанс создания 1/к
    public int k;

    // для клонирования
    GameObject tg;
    GameObject[] wps;
    int i;

    void Start()
    {
        wps = GameObject.FindGameObjectsWithTag("NewWP");
        foreach(GameObject wp in wps)
        {
            // Integer Range excludes k, so a car spawns with chance 1/k; k = 4 gives 25%.
            if (Random.Range(0, k) == 0)
            {
                // Incremented first, so the first car's name ends in 1.
                i++;
                tg = Instantiate(cars[Random.Range(0, cars.Length)], wp.transform.position, wp.transform.rotation);
                tg.GetComponent<Car>().current_wp = wp.transform;
                tg.name += i.ToString();
            }
        }
    }
}

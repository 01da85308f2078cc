/*
 * Empty concrete subclass of WordAbstractBehaviour; all of its behaviour comes from the base
 * class.
 */
using UnityEngine;

public class WordBehaviour : WordAbstractBehaviour
{
}

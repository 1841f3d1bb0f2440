/*
 * Holds five private GameObject references and defines no methods.
 */
using UnityEngine;




public class BuildingImage 
{
    private GameObject brightlv0;
    private GameObject brightlv1;
    private GameObject brightlv2;
    private GameObject brightlv3;
    private GameObject brightlv4;



}

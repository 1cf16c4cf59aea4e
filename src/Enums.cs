/*
 * Room and activity names; handlers compare Init.currentRoom against Rooms.
 */
using UnityEngine;
public enum Rooms { gameRoom, kitchen, bathRoom, dressingRoom, bedRoom, hall, yard, shop, };
public enum Activity { idle, cook, eat, play, bath, toilet, sleep, dress, buy}

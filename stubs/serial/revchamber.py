#!/usr/bin/env python3
"""Stands in for the reverberation chamber controller (57600 8N1; stirrers X and Y, turntable Z,
antenna switch S) that RevChamber drives. Each CR-terminated command gets one reply:
<axis>0b after a reference run (N+1, back to step 0) or a move (M<n>, to step n), <axis>0> after any
other. It keeps each axis' position and the selected antenna (S0R1,k = antenna k+1) and logs every
command with the state it leaves:  X0M35200 -> x0b | X=35200 Y=0 Z=0 ant=0
Usage: python3 stubs/serial/revchamber.py /dev/ttyUSB90"""
import sys
import serialpty

pos = {"X": 0, "Y": 0, "Z": 0}
state = {"ant": 0, "rest": b""}


def answer(data):
    out = b""
    state["rest"] += data
    while b"\r" in state["rest"]:
        cmd, state["rest"] = state["rest"].split(b"\r", 1)
        cmd = cmd.decode("ascii", "replace").strip()
        if len(cmd) < 2:
            continue
        axis, op, arg = cmd[0], cmd[2:3], cmd[3:]
        busy = axis in pos and (op == "M" and arg.isdigit() or cmd[2:] == "N+1")
        if busy:
            pos[axis] = int(arg) if op == "M" else 0
        if axis == "S" and op == "R" and arg.startswith("1,") and arg[2:].isdigit():
            state["ant"] = int(arg[2:]) + 1
        reply = cmd[:2].lower() + ("b" if busy else ">")
        out += reply.encode("ascii") + b"\r"
        print("%s -> %s | X=%d Y=%d Z=%d ant=%d" % (cmd, reply, pos["X"], pos["Y"], pos["Z"], state["ant"]), flush=True)
    return out


serialpty.serve(sys.argv[1], answer)

<?xml version="1.0" encoding="utf-8"?>
<FsPickler version="4.0.0.0" type="Microsoft.FSharp.Collections.FSharpList`1[Jallador.Volumes.Coord]">
  <value flags="sequence">
    <elem>
      <density>0</density>
      <r>0</r>
      <g>0</g>
      <b>0</b>
      <opacity>0</opacity>
    </elem>
    <elem>
      <density>0.4</density>
      <r>1</r>
      <g>0</g>
      <b>0</b>
      <opacity>0.1</opacity>
    </elem>
    <elem>
      <density>0.8</density>
      <r>1</r>
      <g>1</g>
      <b>0</b>
      <opacity>0.6</opacity>
    </elem>
    <elem>
      <density>1</density>
      <r>1</r>
      <g>1</g>
      <b>1</b>
      <opacity>1</opacity>
    </elem>
  </value>
</FsPickler>
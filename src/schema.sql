create table vnbalance (class varchar(10), division varchar(10), rollno int, balance float);
create table compbalance (class varchar(10), division varchar(10), rollno int, balance float);
